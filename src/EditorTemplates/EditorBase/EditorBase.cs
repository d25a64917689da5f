/*
 * Hosts an editor grid in the lower pane of a split container and relays the grid's events to
 * derived editors and to outside subscribers. Setting DataProvider hands the same provider to the
 * grid. The first OnLoad that finds a provider subscribes to the grid's events, sets the empty or
 * current-row state and passes an empty selection. Grid events carry row indexes, which the
 * provider turns into DataRows or ids before the virtual hooks run or the public events are
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase
{
    public partial class EditorBase : UserControl
    {
        #region Private Variables
        /// <summary>
        /// Set after the first successful OnLoad so the grid handlers are added only once; adding
        /// them again would run each handler twice per event.
        /// </summary>
        protected bool Loaded;
        protected IEditorDataProvider dataProvider;

        #region events
        private EventHandler<DataEventArgs<string>> eventEditorGridCurrentRowChanged;
        private EventHandler<DataEventArgs<List<string>>> eventEditorGridSelectionChanged;
        #endregion events
        #endregion

        #region common
        public IEditorDataProvider DataProvider
        {
            get { return dataProvider; }
            set
            {
                // If this is still null when OnLoad runs, the grid events are not subscribed and
                // InitDBEditor does not run at that point.
                dataProvider = value;
                editorGrid.DataProvider = value;
            }
        }
        #endregion common

        #region events exposed
        public event EventHandler<DataEventArgs<string>> EditorGridCurrentRowChanged
        {
            add { eventEditorGridCurrentRowChanged += value; }
            remove { eventEditorGridCurrentRowChanged -= value; }
        }
        public event EventHandler<DataEventArgs<List<string>>> EditorGridSelectionChanged
        {
            add { eventEditorGridSelectionChanged += value; }
            remove { eventEditorGridSelectionChanged -= value; }
        }
        #endregion events exposed

        #region Constructors
        public EditorBase()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region General Function
        #region Grid Relevant
        protected override void OnLoad(EventArgs e)
        {
            if (dataProvider != null && !Loaded)
            {
                //can't reinitialize the table for it maybe full of record
                editorGrid.GridEmpty += GridEmpty;
                editorGrid.GridSelectionChanged += GridSelectionChanged;
                editorGrid.GridCurrentRowChanged += GridCurrentRowChanged;
                editorGrid.GridCurrentRowDataRefresh += GridCurrentRowDataRefresh;
                editorGrid.GridDataChanged += GridDataChanged;

                // Subscribing before this call lets any events raised during initialisation reach
                // the handlers below.
                InitDBEditor();

                //Init grid
                List<string> selectedMuids = new List<string>();
                editorGrid.UpdateGridSelection(selectedMuids, false);

                //set grid flag
                Loaded = true;
            }
            base.OnLoad(e);
        }

        private void InitDBEditor()
        {
            //The Grid's DataProvider must be ready before initializing the view.
            if (editorGrid.DataProvider != null)
            {
                // With no records the grid is told it is empty; otherwise its current row is
                // pushed so the derived view shows that row from the start.
                if (dataProvider.Count == 0)
                {
                    editorGrid.OnGridEmpty(true);
                }
                else
                {
                    editorGrid.OnGridEmpty(false);
                    //Init selected item, need to explicitly call the following method while using databinding.
                    editorGrid.UpdateGridCurrentRow(editorGrid.CurrentRowIndex, true);
                }
            }
        }

        protected void BindGridToInputControls(Control container)
        {
            foreach (Control c in container.Controls)
            {
                // Only direct children are checked, so input controls nested inside a child panel
                // are not given the grid.
                IEditorCommonCtrl editorCommonCtrl = c as IEditorCommonCtrl;
                if (editorCommonCtrl != null)
                {
                    editorCommonCtrl.Grid = editorGrid;
                }
            }
        }

        #region Response to Grid CurrentRow Change
        /// <summary>
        /// Updates the derived view like GridCurrentRowChanged, but without raising the public
        /// EditorGridCurrentRowChanged event.
        /// </summary>
        private void GridCurrentRowDataRefresh(object sender, DataEventArgs<int> e)
        {
            //update the database view with the current row of the grid
            DataRow currentRow = dataProvider.GetDataRow(e.Data);
            OnGridCurrentRowChanged(currentRow);
        }

        /// <summary>
        /// e.Data is a row index, which the provider maps to both a DataRow and an id; the derived
        /// view is updated before outside subscribers hear of the change.
        /// </summary>
        private void GridCurrentRowChanged(object sender, DataEventArgs<int> e)
        {
            //update the database view with the current row of the grid
            DataRow currentRow = dataProvider.GetDataRow(e.Data);
            OnGridCurrentRowChanged(currentRow);

            //get the muid of the row
            string muid = dataProvider.GetId(e.Data);

            //send muid to any objects subscribing to event
            if (eventEditorGridCurrentRowChanged != null)
                eventEditorGridCurrentRowChanged(this, new DataEventArgs<string>(muid));
        }

        /// <summary>
        /// Row indexes become ids in the same order, e.g. indexes [0, 3] give the ids of rows 0 and
        /// 3; an empty selection still raises the event with an empty list. Outside subscribers are
        /// notified before the derived hook runs.
        /// </summary>
        protected void GridSelectionChanged(object sender, DataEventArgs<List<int>> e)
        {
            List<string> selectedMuids = new List<string>();

            for (int i = 0; i < e.Data.Count; i++)
            {
                selectedMuids.Add(dataProvider.GetId(e.Data[i]));
            }

            //send muids to any objects subscribing to event
            if (eventEditorGridSelectionChanged != null)
                eventEditorGridSelectionChanged(this, new DataEventArgs<List<string>>(selectedMuids));

            OnGridSelectionChanged(selectedMuids);
        }

        private void GridDataChanged(object sender, FloodingDataChangedEventArgs eventArgs)
        {
            OnGridDataChanged(sender, eventArgs);
        }

        private void GridEmpty(object sender, DataEventArgs<bool> e)
        {
            // Only a non-empty grid re-enables the view here; the empty case reaches the derived
            // OnGridEmpty hook alone.
            if (e.Data == false)
            {
                OnRestoreViewData();
            }

            OnGridEmpty(e.Data);
        }

        protected virtual void OnClearViewData()
        {
            // Disabling the control also disables all of its child controls.
            this.Enabled = false;
        }

        protected virtual void OnRestoreViewData()
        {
            this.Enabled = true;
        }

        protected virtual void OnGridCurrentRowChanged(DataRow currentRow)
        {
        }

        protected virtual void OnGridSelectionChanged(List<string> selectedMuids)
        {

        }

        protected virtual void OnGridEmpty(bool bGridEmpty)
        {
        }

        protected virtual void OnGridDataChanged(object sender, FloodingDataChangedEventArgs args)
        {
        }
        #endregion Response to Grid CurrentRow Change

        private void splitContainerTopBottom_Layout(object sender, LayoutEventArgs e)
        {

        }
        #endregion
        #endregion General Function
    }
}
