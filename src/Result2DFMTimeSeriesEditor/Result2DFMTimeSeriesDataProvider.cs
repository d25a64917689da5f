/*
 * Adapts IResult2DFMTimeSeries items to a field-based editor grid. InitFieldInfos declares eleven
 * fields keyed by property name, GetRawValues returns one item's values in that same order, and
 * SetRawValue writes an edited cell back by field name. CellReadOnly locks the start and end cells
 * when the period covers the entire simulation. When adding a field, keep InitFieldInfos,
 * GetRawValues and SetRawValue in step.
 */
using System;
using System.Collections.Generic;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.Result2DFMTimeSeriesEditor
{
    public class Result2DFMTimeSeriesDataProvider : EditorDataProvider<IResult2DFMTimeSeries>
    {
        public Result2DFMTimeSeriesDataProvider(IFloodingDataContainer floodingData, IEditorData<IResult2DFMTimeSeries> data) : base(floodingData, data)
        {
        }
        
        
        #region Overrides
        protected override void InitFieldInfos()
        {
            // Clearing first lets this be called again without keeping earlier entries.
            FieldInfos.Clear();
            FieldInfos.Add("Id", new FieldInfo("Id", typeof(string)));
            // The Name field is shown under the caption "Id", while the Id field itself uses the
            // shorter constructor with no caption or flags.
            FieldInfos.Add("Name", new FieldInfo("Name", "Id", typeof(string), false, false));
            FieldInfos.Add("FilePath", new FieldInfo("FilePath", "File name", typeof(string), false, false));
            // InterpolationOption is shown under the caption "Type".
            FieldInfos.Add("InterpolationOption", new FieldInfo("InterpolationOption", "Type", typeof(InterpolationOption), true, false));
            FieldInfos.Add("FloodDryTreatment", new FieldInfo("FloodDryTreatment", "Treatment of flood and dry", typeof(FloodDryTreatment), true, false));
            FieldInfos.Add("Period", new FieldInfo("Period", "Period", typeof(PeriodType), true, false));
            FieldInfos.Add("StartTime", new FieldInfo("StartTime", "Start", typeof(DateTime), false, false));
            FieldInfos.Add("EndTime", new FieldInfo("EndTime", "End", typeof(DateTime), false, false));
            FieldInfos.Add("Frequency", new FieldInfo("Frequency", "Frequency", typeof(int), false, false));
            FieldInfos.Add("ItemTypes", new FieldInfo("ItemTypes", typeof(ISimpleValueList<int>)));
            FieldInfos.Add("LocationList", new FieldInfo("LocationList", typeof(ISimpleList<ILocation2D>)));
        }
        
        /// <summary>
        /// Values follow the order of InitFieldInfos; ItemTypes and LocationList are returned as
        /// the item's own list objects.
        /// </summary>
        public override object[] GetRawValues(IResult2DFMTimeSeries item)
        {
            return new object[]
            {
                item.Id,
                item.Name,
                item.FilePath,
                item.InterpolationOption,
                item.FloodDryTreatment,
                item.Period,
                item.StartTime,
                item.EndTime,
                item.Frequency,
                item.ItemTypes,
                item.LocationList,
            };
        }
        
        /// <summary>
        /// Returns true only when the field was written; Id, LocationList and unknown names return
        /// false. Each cast throws if newValue has the wrong type, and casting null to DateTime,
        /// int or an enum throws as well.
        /// </summary>
        public override bool SetRawValue(IResult2DFMTimeSeries item, string field, object newValue)
        {
            switch (field)
            {
                case "Name":
                    item.Name = (string)newValue;
                    return true;
                case "FilePath":
                    item.FilePath = (string)newValue;
                    return true;
                case "InterpolationOption":
                    item.InterpolationOption = (InterpolationOption)newValue;
                    return true;
                case "FloodDryTreatment":
                    item.FloodDryTreatment = (FloodDryTreatment)newValue;
                    return true;
                case "Period":
                    item.Period = (PeriodType)newValue;
                    return true;
                case "StartTime":
                    item.StartTime = (DateTime)newValue;
                    return true;
                case "EndTime":
                    item.EndTime = (DateTime)newValue;
                    return true;
                case "Frequency":
                    item.Frequency = (int)newValue;
                    return true;
                case "ItemTypes":
                    // The existing ItemTypes list keeps its identity; only its contents are
                    // replaced from the new list.
                    item.ItemTypes.Assign((IList<int>)newValue);
                    return true;
                case "LocationList":
                    // LocationList is recognised but never written, so it falls through to return
                    // false.
                    break;
            }
            return false;
        }
        
        /// <summary>
        /// For example, a row whose Period is EntireSimulation gets read-only StartTime and EndTime
        /// cells; every other field uses the base rule.
        /// </summary>
        public override bool CellReadOnly(int index, string field)
        {
            IResult2DFMTimeSeries result2DFMTimeSeries = rawData[index];
            if (field == "StartTime" || field == "EndTime")
            {
                return result2DFMTimeSeries.Period == PeriodType.EntireSimulation;
            }
            return base.CellReadOnly(index, field);
        }
        #endregion
    }
}
