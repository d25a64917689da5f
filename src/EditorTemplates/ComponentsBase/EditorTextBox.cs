/*
 * Shows and edits one field, named by BindPropertyField, of the grid's current row. Assigning Grid
 * links the box to the grid's data provider and row events; each row change copies that cell from
 * the provider's DataRow into Text and remembers it as originalValue. On validation, changed text
 * goes through the provider's UITextValueValidating and, if accepted, SetRowTextValue. A rejection
 * cancels the focus change and shows the message through an ErrorProvider. A unit label placed to
 * the right in the parent follows the box's visibility and enabled state. BindPropertyField must
 * be set before Grid, because with an empty field the Grid setter does nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Properties;
using eum = LANNOLOR.Generic.MikeZero;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class EditorTextBox : TextBox, IEditorCommonCtrl
    {
        #region Member Variables

        protected IEditorDataProvider dataProvider;
        protected IEditorGrid grid;
        /// <summary>
        /// The text last loaded from the grid. Validation compares against it, and Escape restores
        /// it.
        /// </summary>
        protected string originalValue;
        protected ToolTip toolTip;
        protected ErrorProvider errorProvider = new ErrorProvider();
        private Label _unitLabel = new Label();

        #endregion Member Variables

        #region Constructors

        public EditorTextBox()
        {
            originalValue = string.Empty;

            this.EnabledChanged += EditorTextBox_EnabledChanged;
            this.VisibleChanged += EditorTextBox_VisibleChanged;
            this.TextAlign = HorizontalAlignment.Right;
        }
        #endregion Constructors

        #region Properties

        [System.ComponentModel.Category("Extension")]
        [System.ComponentModel.Browsable(true)]
        public string BindPropertyField { get; set; }

        /// <summary>
        /// A null tooltip is ignored; the tooltip text shown is the bound field's name.
        /// </summary>
        protected ToolTip ToolTip
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                toolTip = value;
                toolTip.SetToolTip(this, BindPropertyField);
            }
        }

        protected string Muid
        {
            // Id of the grid's current row, or null when that row index is out of range.
            get
            {
                return dataProvider.GetId(grid.CurrentRowIndex);
            }
        }

        public virtual IEditorGrid Grid
        {
            set
            {
                if (string.IsNullOrEmpty(BindPropertyField))
                {
                    return;
                }
                // The old grid's handlers are removed before switching, so events from a previous
                // grid stop reaching this box.
                if (grid != null)
                {
                    grid.GridEmpty -= OnGridEmpty;
                    grid.GridCurrentRowChanged -= OnGridCurrentRowChanged;
                    grid.GridCurrentRowDataRefresh -= OnGridCurrentRowChanged;
                }

                grid = value;
                if (grid == null)
                {
                    return;
                }
                dataProvider = grid.DataProvider;
                ToolTip = grid.ToolTip;

                grid.GridEmpty += OnGridEmpty;
                grid.GridCurrentRowChanged += OnGridCurrentRowChanged;

                //the grid refresing is done when current row data changed, e.g. if first row is removed
                grid.GridCurrentRowDataRefresh += OnGridCurrentRowChanged;

                // Needs Parent and dataProvider set by this point; see InitUnitLabel.
                InitUnitLabel();
            }
        }

        #endregion Properties
        public void SetVisibility (bool v)
        {
            this.Visible = v;
            _unitLabel.Visible = v;
        }

        #region Private functions

        /// <summary>
        /// Adds the label to the parent only once, right of the box and centred vertically. For
        /// example, a box at (10,20) that is 100 wide and 20 high, with a 13-high label, gives
        /// (10+100, 20+(20-13)/2) = (110, 23). Any failure, such as a null Parent or a field
        /// missing from FieldInfos, shows a message box and is rethrown.
        /// </summary>
        private void InitUnitLabel()
        {
            try
            {
                if (Parent.Controls.Contains(_unitLabel))
                {
                    return;
                }

                _unitLabel.AutoSize = true;
                Parent.Controls.Add(_unitLabel);

                Point next = new Point(this.Location.X, this.Location.Y);
                _unitLabel.Text = dataProvider.FieldInfos[BindPropertyField].UserUnitDescription;
                next.Offset(this.Width, (this.Height - _unitLabel.Height) / 2);
                _unitLabel.Location = next;
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(Resources.INIT_UNIT_FAILED, BindPropertyField), Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        /// <summary>
        /// Sets additial unit offsets. Used for additonal pipe properites in property editor.
        /// </summary>
        public void AdditialUnitOffset(int dx, int dy)
        {
            Point loc = _unitLabel.Location;
            loc.Offset(dx, dy);
            _unitLabel.Location = loc;
        }

        /// <summary>
        /// Replaces the label text with the unit abbreviation for the given item. If either lookup
        /// fails, the text is left unchanged; an empty abbreviation clears it.
        /// </summary>
        public void SetUnitLable(eum.eumItem myEumItem)
        {
            Int32 userUnitKey;
            if (!eum.EUMWrapper.eumGetItemUserUnit((int)myEumItem, out userUnitKey))
            {
                return;
            }

            string userUnitStr;
            if (eum.EUMWrapper.eumGetUnitAbbreviation(userUnitKey, out userUnitStr))
            {
                _unitLabel.Text = string.IsNullOrEmpty(userUnitStr) ? string.Empty : string.Format("[{0}]", userUnitStr);
            }
        }

        /// <summary>
        /// Sets the value for this EditorTextBox while triggering the OnValidating event. Hence it can trigger
        /// cascaded changes on SWMM editor.
        /// </summary>
        public void SetValueCascaded(string v)
        {
            Text = v;
            // A fresh CancelEventArgs is used and then dropped, so a rejected value only shows the
            // error; it does not block anything.
            OnValidating(new System.ComponentModel.CancelEventArgs());   // trigger textbox value validation and updating
        }


        /// <summary>
        /// Sets the error message for the editor control.
        /// </summary>
        public void SetError(string errorMsg)
        {
            errorProvider.SetError(this, errorMsg);
        }

        /// <summary>
        /// Clear the error message for this editor control.
        /// </summary>
        public void ClearError()
        {
            errorProvider.Clear();
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            // Skips all checks when the box is unbound, disabled, or already cancelled by handlers
            // run in base.OnValidating.
            if (grid == null || BindPropertyField == null || e.Cancel || !Enabled)
                return;

            // Unchanged text only clears any earlier error and writes nothing.
            if (originalValue == Text)
            {
                errorProvider.Clear();
                return;
            }

            string msg;
            if (!dataProvider.UITextValueValidating(Muid, BindPropertyField, Text, out msg))
            {
                e.Cancel = true;
                errorProvider.SetError(this, msg);
                return;
            }

            errorProvider.Clear();
            // Written by the current row's id, which was looked up again from the grid.
            dataProvider.SetRowTextValue(Muid, BindPropertyField, Text);
        }

        private void EditorTextBox_EnabledChanged(object sender, EventArgs e)
        {
            _unitLabel.Enabled = Enabled;
        }

        private void EditorTextBox_VisibleChanged(object sender, EventArgs e)
        {
            _unitLabel.Visible = Visible;
        }

        protected virtual void OnClearViewData(object sender, EventArgs e)
        {
            Enabled = false;
            originalValue = string.Empty;
            Text = string.Empty;
        }

        private void OnRestoreViewData(object sender, EventArgs e)
        {
            Enabled = true;
        }

        /// <summary>
        /// True means the grid is empty, so the box is cleared and disabled; false enables it again
        /// without changing its text.
        /// </summary>
        private void OnGridEmpty(object sender, DataEventArgs<bool> e)
        {
            if (e.Data)
            {
                OnClearViewData(sender, null);
            }
            else
            {
                OnRestoreViewData(sender, null);
            }
        }

        protected virtual void OnGridCurrentRowChanged(object sender, DataEventArgs<int> e)
        {
            // Reads from the provider's row cache, which may load the row from the list.
            if (BindPropertyField == null) return;
            DataRow rowData = dataProvider.GetDataRow(e.Data);
            SetTextBoxValue(rowData);
        }

        private void SetTextBoxValue(DataRow rowData)
        {
            // A missing row, for example an index past the end, empties the box.
            if (rowData == null)
            {
                Text = null;
                originalValue = string.Empty;
            }
            else
            {
                Text = rowData[BindPropertyField].ToString();
                originalValue = Text;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+Z is swallowed so the text box's own undo does not run.
            if (keyData == (Keys.Z | Keys.Control))
                return true;


            if (keyData == Keys.Escape)
            {
                // Escape restores the last loaded value without running validation.
                Text = originalValue;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion Private functions
    }
}
