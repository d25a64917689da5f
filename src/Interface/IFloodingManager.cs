using LANNOLOR.UndoRedoManager.Interface;

namespace LANNOLOR.Flooding.Interface
{
    public interface IFloodingManager
    {
        IUndoRedoManager UndoManager { get; }
    }
}
