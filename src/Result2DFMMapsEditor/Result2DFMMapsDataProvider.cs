/*
 * Connects result 2DFM map items to the generic editor. It declares the columns and their types,
 * reads an item's values into an object array, writes edited cells back by field name, and locks
 * cells whose meaning depends on other settings of the same item. GetRawValues lists values in the
 * same order that InitFieldInfos registers fields, so a new field goes in both places, and also in
 * SetRawValue if it can be edited.
 */
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.Result2DFMMapsEditor
{
    /// <summary>
    /// DataProvider for result 2DFM maps.
    /// </summary>
    public class Result2DFMMapsDataProvider : EditorDataProvider<IResult2DFMMap>
    {
        public Result2DFMMapsDataProvider(IFloodingDataContainer floodingData, IEditorData<IResult2DFMMap> data) : base(floodingData, data)
        {
        }

        protected override void InitFieldInfos()
        {
            // Clearing first means running the method again rebuilds the set from scratch instead
            // of adding the same keys a second time.
            FieldInfos.Clear();
            // Id, ItemTypes and LocationList use the shorter constructor. Id has no case in
            // SetRawValue, so an edit to it returns false and the item is not changed.
            FieldInfos.Add("Id", new FieldInfo("Id", typeof(string)));
            FieldInfos.Add("Name", new FieldInfo("Name", "Id", typeof(string), false));
            FieldInfos.Add("FilePath", new FieldInfo("FilePath", "File path", typeof(string), false));
            FieldInfos.Add("Content", new FieldInfo("Content", "Type", typeof(ContentType), true));
            FieldInfos.Add("FloodDryTreatment", new FieldInfo("FloodDryTreatment", "FloodDryTreatment", typeof(FloodDryTreatment), true));
            FieldInfos.Add("Extent", new FieldInfo("Extent", "Spatial extent", typeof(ExtentOption), true));
            FieldInfos.Add("Period", new FieldInfo("Period", "Period type", typeof(PeriodType), true));
            FieldInfos.Add("StartTime", new FieldInfo("StartTime", "Start time", typeof(System.DateTime), false));
            FieldInfos.Add("EndTime", new FieldInfo("EndTime", "End time", typeof(System.DateTime), false));
            FieldInfos.Add("Frequency", new FieldInfo("Frequency", "Frequency", typeof(int), false));
            FieldInfos.Add("ItemTypes", new FieldInfo("ItemTypes", typeof(ISimpleValueList<int>)));
            FieldInfos.Add("LocationList", new FieldInfo("LocationList", typeof(ISimpleList<ILocation2D>)));
        }

        public override object[] GetRawValues(IResult2DFMMap item)
        {
            // Each position here matches the position of its field in InitFieldInfos; for example,
            // index 9 is Frequency.
            return new object[]
                                {
                                item.Id,
                                item.Name,
                                item.FilePath,
                                item.Content,
                                item.FloodDryTreatment,
                                item.Extent,
                                item.Period,
                                item.StartTime,
                                item.EndTime,
                                item.Frequency,
                                item.ItemTypes,
                                item.LocationList
                                };
        }

        /// <summary>
        /// Returns true when the field name is recognised and false for any other name, including
        /// Id. The casts unbox the value directly, so a value of the wrong runtime type throws
        /// InvalidCastException, and null throws NullReferenceException for the enum, DateTime and
        /// int fields.
        /// </summary>
        public override bool SetRawValue(IResult2DFMMap item, string field, object newValue)
        {
            switch (field)
            {
                case "Name":
                    item.Name = (string)newValue;
                    break;
                case "FilePath":
                    item.FilePath = (string)newValue;
                    break;
                case "Content":
                    item.Content = (ContentType)newValue;
                    break;
                case "FloodDryTreatment":
                    item.FloodDryTreatment = (FloodDryTreatment)newValue;
                    break;
                case "Extent":
                    item.Extent = (ExtentOption)newValue;
                    break;
                case "Period":
                    item.Period = (PeriodType)newValue;
                    break;
                case "StartTime":
                    item.StartTime = (System.DateTime)newValue;
                    break;
                case "EndTime":
                    item.EndTime = (System.DateTime)newValue;
                    break;
                case "Frequency":
                    item.Frequency = (int)newValue;
                    break;
                case "ItemTypes":
                    // Copies the values into the list the item already holds instead of giving the
                    // item a different list object.
                    item.ItemTypes.Assign((System.Collections.Generic.IList<int>)newValue);
                    break;
                case "LocationList":
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The index refers to rawData, so an index outside that list throws. For example, when
        /// Content is MaxMin, the Frequency cell is locked whatever the base class would return.
        /// </summary>
        public override bool CellReadOnly(int index, string field)
        {
            var item = rawData[index];
            // The start and end times only matter for a period shorter than the whole simulation.
            if (field == "StartTime" || field == "EndTime")
                return item.Period == PeriodType.WholeSimulation;
            if (field == "FloodDryTreatment" || field == "Frequency")
                return item.Content == ContentType.MaxMin;

            return base.CellReadOnly(index, field);
        }
    }
}
