/*
 * Adapts result time series items to a tabular editor. InitFieldInfos defines the columns,
 * GetRawValues returns one item's values in the same order as those columns, and SetRawValue
 * writes an edited cell back to the item. CellReadOnly decides per row whether the start and end
 * cells can be edited.
 */
using System.Collections.Generic;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.Result2DTimeSeriesEditor
{
    public class Result2DTimeSeriesDataProvider : EditorDataProvider<IResult2DTimeSeries>
    {
        public Result2DTimeSeriesDataProvider(IFloodingDataContainer floodingData, IEditorData<IResult2DTimeSeries> data)
            : base(floodingData, data)
        {
        }

        protected override void InitFieldInfos()
        {
            // Clearing first makes each call rebuild the field set from scratch instead of adding
            // to earlier entries.
            FieldInfos.Clear();
            FieldInfos.Add("Id", new FieldInfo("Id", typeof(string)));
            FieldInfos.Add("Name", new FieldInfo("Name", "Id", typeof (string), false, false));
            FieldInfos.Add("FilePath", new FieldInfo("FilePath", "File name", typeof(string), false, false));
            FieldInfos.Add("Period", new FieldInfo("Period", "Period", typeof(PeriodType), true, false));
            FieldInfos.Add("StartTime", new FieldInfo("StartTime", "Start", typeof(System.DateTime), false, false));
            FieldInfos.Add("EndTime", new FieldInfo("EndTime", "End", typeof(System.DateTime), false, false));
            FieldInfos.Add("Frequency", new FieldInfo("Frequency", "Frequency", typeof(int), false, false));
            FieldInfos.Add("ItemTypes", new FieldInfo("ItemTypes", typeof(ISimpleValueList<int>)));
            FieldInfos.Add("LocationList", new FieldInfo("LocationList", typeof(ISimpleList<ILocation2D>)));
        }

        public override object[] GetRawValues(IResult2DTimeSeries item)
        {
            // Position in this array matches the order of the FieldInfos entries, from Id first to
            // LocationList last.
            return new object[] { item.Id, item.Name, item.FilePath, item.Period, item.StartTime, item.EndTime,item.Frequency, item.ItemTypes, item.LocationList};
        }

        public override bool SetRawValue(IResult2DTimeSeries item, string field, object newValue)
        {
            // Id has no case here, so an edit to it falls to default and returns false, as does
            // any unknown field name.
            switch (field)
            {
                case "Name":
                    // Each cast throws if newValue has another type, and unboxing a null into a
                    // value type such as PeriodType or int throws too.
                    item.Name = (string)newValue;
                    break;
                case "FilePath":
                    item.FilePath = (string)newValue;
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
                    // The existing list is filled from the new values in place rather than being
                    // replaced by another instance.
                    item.ItemTypes.Assign((IList<int>) newValue);
                    break;
                // LocationList edits are reported as handled with true, yet the item is left
                // unchanged.
                case "LocationList": break;
                default:
                    return false;
            }
            return true;
        }
        public override bool CellReadOnly(int index, string field)
        {
            var item = rawData[index];
            // For example, a row whose Period is SingleFile gets read-only StartTime and EndTime
            // cells. Any other period, or any other field, takes the base rule.
            if (field == "StartTime" || field == "EndTime")
                return item.Period == PeriodType.SingleFile;
            return base.CellReadOnly(index, field);
        }        
    }
}
