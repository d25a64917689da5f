using System;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates
{
    /// <summary>
    /// The grid an input control follows: its provider, its current row and its notices.
    /// </summary>
    public interface IEditorGrid
    {
        event EventHandler<DataEventArgs<bool>> GridEmpty;
        event EventHandler<DataEventArgs<int>> GridCurrentRowChanged;
        event EventHandler<DataEventArgs<int>> GridCurrentRowDataRefresh;

        IEditorDataProvider DataProvider { get; }

        ToolTip ToolTip { get; }

        int CurrentRowIndex { get; }

        void RefreshGrid();
    }
}
