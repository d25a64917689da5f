/*
 * Gives access to the project's undo/redo manager and its mesh generator.
 */
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.UndoRedoManager.Interface;

namespace LANNOLOR.Flooding.Interface
{
    public interface IFloodingManager
    {
        IUndoRedoManager UndoManager { get; }

        IMeshGenerator MeshGenerator { get; }
    }
}
