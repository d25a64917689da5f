/*
 * Adapts an IEditorData<T> list to grid editors. Rows are fetched on demand through GetDataRow,
 * turned into object arrays by the subclass's GetRawValues, and cached in two alternating
 * DataTables of up to 100 rows each, with dictionaries mapping list index to table row. Edited
 * text is parsed by the field's type from FieldInfos, which the subclass fills in InitFieldInfos,
 * and then handed to SetRawValue. The provider listens to the list's ListDataChanged event, drops
 * cached rows, refreshes the grid and re-raises the change as InMemRawDataChanged. EditorGrid must
 * be set before ResetRawData, SwapRawData or any list change, since each of those calls
 * RefreshGrid on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Utility;
using UndoManager = LANNOLOR.UndoRedoManager.Interface.IUndoRedoManager;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    /// <summary>
    /// Interface of all the editor templates' data providers.
    /// </summary>
    /// <typeparam name="T">Type of the clone object associated with the editor.</typeparam>
    public abstract class EditorDataProvider<T> : IEditorDataProvider
                                                  where T : IHasId
    {
        /// <summary>
        /// Rows per cache page; with two pages, at most 200 list rows are cached at once.
        /// </summary>
        const int MaxRowsInPage = 100;

        #region Implementation of IEditorDataProvider

        #region Public member variables

        /// <summary>
        /// The setter is public and the getter protected; there is no null check where RefreshGrid
        /// is called on it.
        /// </summary>
        public IEditorGrid EditorGrid { set; protected get; }
        public IFloodingDataContainer FloodingDataContainer { get { return FloodingData; } }
        public Dictionary<string, FieldInfo> FieldInfos { get; private set; }
        /// <summary>
        /// Null when no data container was given.
        /// </summary>
        public UndoManager UndoRedoManager { get { return FloodingData == null ? null : FloodingData.UndoManager; } }
        /// <summary>
        /// Bound in the constructor to the virtual GetDynDropDownList, so callers reach a subclass
        /// override through this delegate.
        /// </summary>
        public Func<string, List<string>> DynDropDownList { get { return DynDropDownListFunc; } }

        public Dictionary<string, Dictionary<string, string>> ValidationErrors
        {
            get
            {
                // Null when the list does not implement IValidatable, so callers must handle a
                // missing error table.
                var validatable = rawData as IValidatable;
                return validatable != null ? validatable.ValidationErrors : null;
            }
        }

        public int Count
        {
            // Reads the list's count, or 0 with no list; this count is not the number of cached
            // rows.
            get { return rawData != null ? rawData.Count : 0; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Subscribes to the list, runs its validation once, then builds the columns.
        /// InitFieldInfos runs here, before the subclass constructor body, so it can only use state
        /// that already exists at that point.
        /// </summary>
        public EditorDataProvider(IFloodingDataContainer floodingData, IEditorData<T> data)
        {
            FloodingData = floodingData;
            rawData = data;
            if (rawData != null)
                rawData.ListDataChanged += OnRawDataChanged;
            DynDropDownListFunc = GetDynDropDownList;
            var validatable = rawData as IValidatable;
            if (validatable != null)
            {
                // Validation runs only here; ResetRawData and SwapRawData do not run it again for
                // a new list.
                validatable.ValidateData();
            }

            // Must exist before InitDataTable, which calls InitFieldInfos to fill it and then
            // reads it to create columns.
            FieldInfos = new Dictionary<string, FieldInfo>();

            DataTable0 = new DataTable();
            DataTable1 = new DataTable();
            PageIndex0 = new Dictionary<int, int>(); PageIndex1 = new Dictionary<int, int>();
            InitDataTable();
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Replaces both the container and the list, moves the change subscription so the old
        /// list's events stop arriving, and rebuilds columns and FieldInfos from scratch.
        /// </summary>
        public void ResetRawData(IFloodingDataContainer floodingData, IEditorData<T> newData)
        {
            FloodingData = floodingData;
            if (rawData != null)
                rawData.ListDataChanged -= OnRawDataChanged;
            rawData = newData;
            if (rawData != null)
                rawData.ListDataChanged += OnRawDataChanged;

            InitDataTable();
            EditorGrid.RefreshGrid();
        }

        /// <summary>
        /// Unlike ResetRawData, this keeps the columns and FieldInfos and only drops cached rows.
        /// It returns the previous list so a caller can swap it back later.
        /// </summary>
        public IEditorData<T> SwapRawData(IEditorData<T> newData)
        {
            var old = rawData;
            rawData = newData;
            if (old != null)
                old.ListDataChanged -= OnRawDataChanged;
            if (rawData != null)
                rawData.ListDataChanged += OnRawDataChanged;

            ClearIndexOnly();
            ResetStatus();
            EditorGrid.RefreshGrid();
            return old;
        }

        public string GetId(int index)
        {
            // Any index outside 0..Count-1, such as -1 for a grid with no current row, gives null.
            if (rawData != null && index >= 0 && index < rawData.Count)
            {
                return rawData[index].Id;
            }

            return null;
        }

        /// <summary>
        /// Drops all cached rows but keeps the columns, and restarts paging in DataTable0 at row 0.
        /// </summary>
        public void ClearIndexOnly()
        {
            PageIndex0.Clear();
            DataTable0.Clear();

            PageIndex1.Clear();
            DataTable1.Clear();

            _numberOfRowsInCurrentPage = 0;
            ActiveTable = DataTable0;
            ActivePageIndex = PageIndex0;
        }

        public void ResetStatus()
        {
        }

        /// <summary>
        /// Both tables get identical columns in FieldInfos iteration order. Rows.Add(object[])
        /// fills columns by position, so GetRawValues must return values in this same order.
        /// </summary>
        public void InitDataTable()
        {
            ClearIndexOnly();
            DataTable0.Columns.Clear(); DataTable1.Columns.Clear();

            InitFieldInfos();
            // Both tables need the same columns because Load fills whichever one is active.
            foreach (FieldInfo info in FieldInfos.Values)
            {
                DataTable0.Columns.Add(info.Field, info.DataType);
                DataTable1.Columns.Add(info.Field, info.DataType);
            }

            ResetStatus();
        }

        /// <summary>
        /// The default gives null for every field; subclasses override it to supply choices.
        /// </summary>
        protected virtual List<string> GetDynDropDownList(string field)
        {
            return null;
        }

        /// <summary>
        /// By default every cell is editable.
        /// </summary>
        public virtual bool CellReadOnly(int index, string field)
        {
            return false;
        }

        public void PushTransactionEndNotification(string info)
        {
            if (rawData != null)
            {
                // Does nothing when there is no list.
                rawData.PushTransactionEndNotification(info);
            }
        }

        #endregion
        #region Abstract functions

        protected abstract void InitFieldInfos();

        /// <summary>
        /// Must return one value per column, in FieldInfos order; see InitDataTable.
        /// </summary>
        public abstract object[] GetRawValues(T item);

        /// <summary>
        /// Returns whether the value was applied; SetRowValue passes this result straight to its
        /// caller.
        /// </summary>
        public abstract bool SetRawValue(T item, string field, object newValue);

        #endregion
        #region Member Variables

        protected IEditorData<T> rawData;

        /// <summary>
        /// Maps a list index to its row position in DataTable0; PageIndex1 does the same for
        /// DataTable1.
        /// </summary>
        private readonly Dictionary<int, int> PageIndex0;
        private readonly Dictionary<int, int> PageIndex1;
        private readonly DataTable DataTable0;  // store a smal portion of all data
        private readonly DataTable DataTable1;  // store a smal portion of all data
        /// <summary>
        /// The page that Load is filling; ActivePageIndex is its matching index map.
        /// </summary>
        private DataTable ActiveTable;
        private Dictionary<int, int> ActivePageIndex;
        /// <summary>
        /// Number of rows in the active page, from 0 to MaxRowsInPage. It is also the position the
        /// next loaded row will take.
        /// </summary>
        private int _numberOfRowsInCurrentPage;

        private IFloodingDataContainer FloodingData;
        private Func<string, List<string>> DynDropDownListFunc;

        #endregion

        #region Private functions

        /// <summary>
        /// Only GetDataRow calls this, after checking the upper bound and both index maps, so an
        /// index is never cached twice. When the active page is full, the other page is cleared and
        /// reused, evicting its older rows. For example, rows 0–99 fill DataTable0; row 100
        /// switches to DataTable1 at position 0; row 200 clears DataTable0 and lands there at
        /// position 0.
        /// </summary>
        private DataRow Load(int index)
        {
            if (rawData == null || index < 0)
                return null;

            if (_numberOfRowsInCurrentPage == MaxRowsInPage)
            {
                if (ActiveTable == DataTable0)
                {
                    ActiveTable = DataTable1;
                    ActivePageIndex = PageIndex1;
                    // The index map is cleared together with its table, so no stale entry can
                    // point into the emptied page.
                    PageIndex1.Clear();
                }
                else
                {
                    ActiveTable = DataTable0;
                    ActivePageIndex = PageIndex0;
                    PageIndex0.Clear();
                }

                // Clearing restarts row positions at 0, which keeps them in step with the reset
                // counter.
                ActiveTable.Clear();
                _numberOfRowsInCurrentPage = 0;
            }

            T row = rawData[index];
            object[] values = GetRawValues(row);
            ActiveTable.Rows.Add(values);
            ActivePageIndex.Add(index, _numberOfRowsInCurrentPage);

            // The new row sits at the counter's position because the page was empty when this page
            // started.
            DataRow actualRow = ActiveTable.Rows[_numberOfRowsInCurrentPage];
            _numberOfRowsInCurrentPage++;
            return actualRow;
        }

        public DataRow GetDataRow(int index)
        {
            // A negative index passes this check, and Load then returns null for it.
            if (rawData == null || index >= rawData.Count)
                return null;

            // Checks both pages first; only on a miss is the row built from the list.
            if (PageIndex0.ContainsKey(index))
                return DataTable0.Rows[PageIndex0[index]];

            if (PageIndex1.ContainsKey(index))
                return DataTable1.Rows[PageIndex1[index]];

            return Load(index);
        }

        /// <summary>
        /// Converts the text to the field's type and writes it through SetRowValue. Unparseable
        /// numbers or dates return false and leave the data unchanged. An unknown field name throws
        /// from the dictionary indexer.
        /// </summary>
        public bool SetRowTextValue(string id, string field, string newValue)
        {
            object newRealValue = null;
            FieldInfo info = FieldInfos[field];
            Type fieldType = FieldInfos[field].DataType;

            // A domain field stores the integer key whose display name matches the text. When no
            // name matches, -1 is passed on as is.
            if (info.IsDomain)
            {
                newRealValue = GetDomainValueFromName(field, newValue);
            }
            else if (fieldType == typeof(double))
            {
                double v;
                // Parsed with the current culture's separators. Where a culture uses a decimal
                // comma, "3,5" parses but "3.5" does not.
                if (Double.TryParse(newValue, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                {
                    newRealValue = v;
                }
                else
                {
                    return false;
                }
            }
            else if (fieldType == typeof(int))
            {
                int v;
                if (Int32.TryParse(newValue, NumberStyles.Integer, CultureInfo.CurrentCulture, out v))
                {
                    newRealValue = v;
                }
                else
                {
                    return false;
                }
            }
            else if (fieldType == typeof(string))
            {
                newRealValue = newValue;
            }
            else if (fieldType == typeof(DateTime))
            {
                DateTime v;
                if (DateTime.TryParse(newValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out v))
                {
                    newRealValue = v;
                }
                else
                {
                    return false;
                }
            }

            // Types not listed above leave newRealValue null, and null is what gets written.
            return SetRowValue(id, field, newRealValue);
        }

        public bool SetRowValue(string id, string field, object newValue)
        {
            if (rawData == null)
            {
                return false;
            }
            // The item is found by id, not by position.
            T item = rawData[id];
            return SetRawValue(item, field, newValue);
        }

        public int GetIndexOf(string id)
        {
            // Returns -1 when there is no list.
            if (rawData != null)
                return rawData.GetIndexOf(id);
            return -1;
        }

        public List<int> GetIndicesOf(List<string> list)
        {
            if (rawData != null)
                return rawData.GetIndicesOf(list);
            return null;
        }

        public bool IsIDExist(string id)
        {
            return rawData != null && rawData.Contains(id);
        }

        /// <summary>
        /// newId works both ways: a non-empty id is passed to CreateItemObj, and an empty or null
        /// one is replaced with the id of the created object.
        /// </summary>
        public void AddRow(ref string newId)
        {
            if (rawData == null)
                return;

            T newObj = rawData.CreateItemObj(newId);
            if (String.IsNullOrEmpty(newId))
            {
                newId = newObj.Id;
            }
            rawData.Add(newObj);
        }

        public void RemoveRow(string id)
        {
            if (rawData == null)
                return;

            rawData.Remove(id);
        }

        public void MoveUp(int index)
        {
            rawData.MoveUp(index);
        }

        public void MoveDown(int index)
        {
            rawData.MoveDown(index);
        }

        /// <summary>
        /// Validates and sets the new value for a cell.
        /// </summary>
        /// <param name="currentId">The current id.</param>
        /// <param name="field">The field.</param>
        /// <param name="newValue">The new value.</param>
        /// <param name="msg">The error message.</param>
        /// <returns></returns>
        public bool UITextValueValidating(string currentId, string field, string newValue, out string msg)
        {
            msg = null;
            bool valueValid = true;

            FieldInfo info = FieldInfos[field];
            Type fieldType = FieldInfos[field].DataType;
            // The type branches below reassign valueValid for double, int and date fields. The
            // string branch leaves it as is, so a duplicate string Name stays rejected.
            if (field == "Name")
            {
                valueValid = rawData.IsUniqueName(newValue);
                if (!valueValid)
                {
                    msg = "The input name has already existed.";
                }
            }
            // Domain text is matched without regard to case; see GetDomainValueFromName.
            if (info.IsDomain)
            {
                int domainValue = GetDomainValueFromName(field, newValue);
                if (domainValue == -1)
                {
                    valueValid = false;
                    msg = "The input domain value is invalid";
                }
            }
            else if (fieldType == typeof(Double))
            {
                double v;
                valueValid = Double.TryParse(newValue, NumberStyles.Float, CultureInfo.CurrentCulture, out v);
                if (!valueValid)
                {
                    msg = "The input value must be a floating number";
                }
            }
            else if (fieldType == typeof(Int32))
            {
                int v;
                valueValid = Int32.TryParse(newValue, NumberStyles.Integer, CultureInfo.CurrentCulture, out v);
                if (!valueValid)
                {
                    msg = "The input value must be integer number";
                }
            }
            else if (fieldType == typeof(string))
            {
            }
            else if (fieldType == typeof(DateTime))
            {
                DateTime v;
                // A date the panel's date pickers can't show is refused too.
                valueValid = DateTime.TryParse(newValue, CultureInfo.CurrentCulture, DateTimeStyles.AssumeUniversal, out v)
                    && v >= System.Windows.Forms.DateTimePicker.MinimumDateTime && v <= System.Windows.Forms.DateTimePicker.MaximumDateTime;
                if (!valueValid)
                {
                    msg = "The input data time format is invalid";
                }
            }
            else
            {
                msg = "Not recognized data type";
                valueValid = false;
            }

            return valueValid;
        }

        public List<Choice> GetDomainFieldStrings(string field)
        {
            // Domain lists are keyed by the item type's name followed by the field. For example, a
            // type named Node and a field named Type gives the key "NodeType".
            return FloodingData == null ? null : Choice.GetChoices(FloodingData.GetDomainValueStrings(typeof(T).Name + field));
        }

        /// <summary>
        /// Scans the domain pairs in order and returns the key of the first name equal to the text,
        /// ignoring case under the current culture. Returns -1 when nothing matches or there is no
        /// container.
        /// </summary>
        public int GetDomainValueFromName(string field, string newValue)
        {
            if (FloodingData == null)
                return -1;

            var strings = FloodingData.GetDomainValueStrings(typeof(T).Name + field);
            foreach (var pair in strings)
            {
                if (String.Compare(newValue, pair.Value, true, CultureInfo.CurrentCulture) == 0)
                    return pair.Key;
            }
            return -1;
        }

        public string GetDomainNameFromValue(string field, int value)
        {
            if (FloodingData == null)
                return null;

            var strings = FloodingData.GetDomainValueStrings(typeof(T).Name + field);
            // Looks up the display name by its integer key in the same list used above.
            return strings[value];
        }

        #endregion
        #region Handlers

        /// <summary>
        /// Raised after the cache update and grid refresh, with the list's original sender and
        /// arguments.
        /// </summary>
        public event EventHandler<FloodingDataChangedEventArgs> InMemRawDataChanged;

        public void OnRawDataChanged(object sender, FloodingDataChangedEventArgs args)
        {
            switch (args.Action)
            {
                // Only the index maps are cleared here. Cached rows stay in the tables but can no
                // longer be reached, and paging carries on from the current counter.
                case FloodingDataChangedAction.Clear:
                    {
                        PageIndex0.Clear();
                        PageIndex1.Clear();
                    }
                    break;
                case FloodingDataChangedAction.Add:
                    {
                        // Drops the cached entry at the new item's position, so that row is read
                        // from the list next time.
                        var id = ((IHasId)args.AffectedInstanceInfo.Instance).Id;
                        var index = rawData.GetIndexOf(id);
                        PageIndex0.Remove(index);
                        PageIndex1.Remove(index);
                    }
                    break;
                case FloodingDataChangedAction.MoveUp:
                case FloodingDataChangedAction.MoveDown:
                case FloodingDataChangedAction.Edit:
                case FloodingDataChangedAction.Copy:
                case FloodingDataChangedAction.Remove:
                    // Edits can change any value, a removal shifts the rows after it and a move
                    // swaps two rows, so every cached row is dropped.
                    ClearIndexOnly();
                    break;
            }

            // Refreshes after the cache changes so the grid reads current rows.
            EditorGrid.RefreshGrid();
            if (InMemRawDataChanged != null)
                InMemRawDataChanged(sender, args);
        }

        #endregion

        #endregion
    }
}
