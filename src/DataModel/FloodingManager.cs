using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.UndoRedoManager.Interface;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// The services the editors share; its undo manager is the container's.
    /// </summary>
    public class FloodingManager : IFloodingManager
    {
        public FloodingManager(IFloodingDataContainer container)
        {
            UndoManager = container.UndoManager;
            MeshGenerator = new MeshGenerator();
        }

        public IUndoRedoManager UndoManager { get; private set; }

        public IMeshGenerator MeshGenerator { get; private set; }
    }
}
