/*
 * A drop-down list bound to one field of the editor grid's current row. Setting Grid, only when
 * BindPropertyField is set, takes the grid's data provider and tooltip, loads a list of domain
 * choices when the field is a domain, and subscribes to the grid's empty, row-changed and
 * row-refresh events. On a row change the selection is set from the row according to the kind of
 * field. When the user commits a selection, the selected value is written back for the current
 * row's id. Dynamic drop-down fields reload their list from the provider each time the list opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    /// <summary>
    /// 始终应该使用ComboBoxStyle.DropDownList类型
    /// </summary>
    public class EditorComboBox : ComboBox, IEditorCommonCtrl
    {

        protected IEditorDataProvider dataProvider;
        protected IEditorGrid grid;
        private ToolTip _toolTip;


        protected string Muid
        {
            get { return dataProvider.GetId(grid.CurrentRowIndex); }
        }

        protected int CurrentGridRowIndex
        {
            get { return grid.CurrentRowIndex; }
        }

        public EditorComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected ToolTip ToolTip
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                _toolTip = value;
                _toolTip.SetToolTip(this, BindPropertyField);
            }
        }

        [Browsable(true)]
        [Category("Extension")]
        public string BindPropertyField { get; set; }

        /// <summary>
        /// Grid控件要调用的方法
        /// </summary>        
        public IEditorGrid Grid
        {
            set
            {
                if (string.IsNullOrEmpty(BindPropertyField))
                {
                    return;
                }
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
                // The domain list is loaded before the events are subscribed, so a row-changed
                // event arriving afterwards can already map the stored integer to a list entry.
                SetDomainEnumDataSource();
                grid.GridEmpty += OnGridEmpty;
                grid.GridCurrentRowChanged += OnGridCurrentRowChanged;
                grid.GridCurrentRowDataRefresh += OnGridCurrentRowChanged;
            }
        }

        #region Method

        /// <summary>
        /// Only domain fields get a list here. DisplayMember Name shows each choice's name, while
        /// ValueMember Value makes SelectedValue map to the stored integer. A null provider or a
        /// non-domain field leaves DataSource unchanged.
        /// </summary>
        public virtual void SetDomainEnumDataSource(string domainFieldFilterValue = null)
        {
            if (dataProvider == null)
            {
                return;
            }
            //检查数据字段类型是不是子域类型,如果不是直接返回.
            if (!dataProvider.FieldInfos[BindPropertyField].IsDomain)
            {
                return;
            }
            DisplayMember = "Name";
            ValueMember = "Value";
            DataSource = dataProvider.GetDomainFieldStrings(BindPropertyField);
        }

        private void OnClearViewData(object sender, EventArgs e)
        {
            Enabled = false;
            if (DataSource == null)
            {
                return;
            }
            // For a Choice list the selection is cleared through SelectedValue -1, which selects
            // nothing unless some choice has value -1. String lists are cleared through
            // SelectedItem.
            if (DataSource is List<Choice>)
            {
                SelectedValue = -1;
            }
            else
            {
                SelectedItem = null;
            }
        }

        private void OnRestoreViewData(object sender, EventArgs e)
        {
            Enabled = true;
        }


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

        private void OnGridCurrentRowChanged(object sender, DataEventArgs<int> e)
        {
            // A dynamic drop-down with no list yet loads it here, so the row value shows before
            // the list is first opened.
            if (DataSource == null && BindPropertyField != null && dataProvider.FieldInfos[BindPropertyField].IsDynamicDropDown)
            {
                DataSource = dataProvider.DynDropDownList(BindPropertyField);
            }
            // With no list there is nothing to select against, so the row is not read.
            if (DataSource == null || BindPropertyField == null)
            {
                return;
            }
            var rowData = dataProvider.GetDataRow(e.Data);
            SetCombboxValue(rowData);
        }

        public void SetCombboxValue(DataRow rowData)
        {
            if (rowData == null)
            {
                SelectedItem = null;
                return;
            }
            // A domain field selects by its stored integer through ValueMember, so a row value 2
            // selects the choice whose Value is 2. A dynamic drop-down selects the stored string.
            // A plain string list selects the value only if the list contains it and shows nothing
            // otherwise. Any other list kind leaves the selection as it was.
            if (dataProvider.FieldInfos[BindPropertyField].IsDomain)
            {
                SelectedValue = (int)rowData[BindPropertyField];
            }
            else if (dataProvider.FieldInfos[BindPropertyField].IsDynamicDropDown)
            {
                SelectedItem = rowData[BindPropertyField] as String;
            }
            else if (DataSource is List<String>)
            {
                var list = DataSource as List<String>;
                var value = rowData[BindPropertyField] as string;
                SelectedItem = list.Contains(value) ? value : null;
            }
        }
        /// <summary>
        /// 下拉框下拉时根据下拉内容的长度动态设置下拉宽度
        /// </summary>
        /// <param name="sender"></param>
        protected void AutoSizeDropDownWidth(ComboBox sender)
        {
            if (sender.DataSource == null)
            {
                return;
            }
            // The list is either Choice items, measured by their Name, or plain strings. A count
            // of 0 just matches the drop-down to the control width.
            var list = sender.DataSource as List<Choice>;
            var strList = sender.DataSource as List<string>;
            int count = (list == null) ? strList.Count : list.Count;
            if (count == 0)
            {
                sender.DropDownWidth = sender.Width;
                return;
            }
            string[] itemArray = new string[count];
            if (list == null)
            {
                strList.CopyTo(itemArray, 0);
            }
            else
            {
                for (int j = 0; j < count; j++)
                {
                    itemArray[j] = list[j].Name;
                }
            }
            using (Graphics g = sender.CreateGraphics())
            {

                // The drop-down width is the widest rendered text but never narrower than the
                // control. Items measuring 180 pixels in a 120-pixel box give 180, while items of
                // 80 give 120.
                int maxWidth = itemArray.Select(item => Convert.ToInt32(g.MeasureString(item, sender.Font).Width)).Max();
                sender.DropDownWidth = ((maxWidth > sender.Width) ? maxWidth : sender.Width);
            }
        }

        #endregion

        /// <summary>
        /// 级联使用
        /// </summary>
        /// <param name="selectedIndex"></param>
        public void SetValueCascaded(int selectedIndex)
        {
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so it is
            // raised here to push the new value into the row the way a user pick would.
            SelectedIndex = selectedIndex;
            OnSelectionChangeCommitted(null);
        }

        protected override void OnDropDown(EventArgs e)
        {
            // The width is sized from the current list before a dynamic list is reloaded, so it
            // reflects the previous contents.
            AutoSizeDropDownWidth(this);
            if (dataProvider != null && dataProvider.FieldInfos[BindPropertyField].IsDynamicDropDown)
            {
                DataSource = dataProvider.DynDropDownList(BindPropertyField);
            }
            base.OnDropDown(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            object value = null;
            // Nothing is written while detached from a grid or disabled, which covers the cleared
            // state set when the grid is empty.
            if (grid == null || !Enabled)
            {
                return;
            }
            if (DataSource == null)
            {
                return;
            }
            if (BindPropertyField == null)
            {
                throw new Exception(Resources.TABLE_FIELD_OF_COMBOBOX_NOT_SET);
            }
            // A Choice list stores the underlying value, and a string list stores the selected
            // text.
            if (DataSource is List<Choice>)
            {
                value = SelectedValue;
            }
            else if (DataSource is List<string>)
            {
                value = SelectedItem;
            }
            else if (DataSource == null)
            {
                value = SelectedItem;
            }
            dataProvider.SetRowValue(Muid, BindPropertyField, value);
            // Mono raises SelectedIndexChanged before this commit; it is told again so that
            // handlers reading the row see the value stored.
            OnSelectedIndexChanged(EventArgs.Empty);
        }
    }
}
