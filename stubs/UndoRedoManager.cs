// Stand-in for the outside undo/redo library (LANNOLOR.UndoRedoManager). It keeps only what this
// program calls: a counter of nested "disable recording" calls, and transactions that group the
// changes made until they are disposed. No code here calls undo or redo, so none is offered.
using System;

namespace LANNOLOR.UndoRedoManager.Interface
{
    public interface IUndoRedoManager
    {
        void BeginDisableUndoRecord();

        void EndDisableUndoRecord();

        IDisposable CreateTransaction(string name = null);
    }

    public class UndoRedoManager : IUndoRedoManager
    {
        private int _disableCount;

        public void BeginDisableUndoRecord()
        {
            _disableCount++;
        }

        public void EndDisableUndoRecord()
        {
            if (_disableCount > 0)
                _disableCount--;
        }

        public IDisposable CreateTransaction(string name = null)
        {
            return new Transaction();
        }

        private class Transaction : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
