/*
 * A button that follows whether an editor grid has rows. Assigning Grid takes the grid's data
 * provider and subscribes to its GridEmpty event. Each notification then disables the button when
 * the grid reports it is empty and enables it otherwise. Table and BindPropertyField are only
 * stored and are not read here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class EditorButton : Button, IEditorCommonCtrl
    {
        private IEditorGrid _grid;

        #region Implementation of IEditorCommonCtrl

        protected IEditorDataProvider dataProvider;

        [Browsable(false)]
        public IEditorGrid Grid
        {
            set
            {
                // Unsubscribing from the old grid first stops a replaced grid from still toggling
                // this button.
                if (_grid != null)
                {
                    _grid.GridEmpty -= OnGridEmpty;
                }
                _grid = value;
                if (_grid == null)
                {
                    return;
                }
                dataProvider = _grid.DataProvider;
                _grid.GridEmpty += OnGridEmpty;
            }
        }

        [Browsable(false)]
        public string Table { get; set; }

        [Browsable(false)]
        public string BindPropertyField { get; set; }

        #endregion

        #region Method

        private void OnClearViewData(object sender, EventArgs e)
        {
            Enabled = false;
        }

        private void OnGridEmpty(object sender, DataEventArgs<bool> e)
        {
            if (e.Data)
            {
                OnClearViewData(sender, null);
            }
            else
            {
                Enabled = true;
            }
        }

        #endregion
    }
}
