/*
 * Describes 2D result map items to a generic editor. InitFieldInfos registers eleven fields with
 * their types, GetRawValues returns an item's values in that same order, and SetRawValue writes an
 * edited value back by field name. CellReadOnly locks the time-related cells depending on the
 * map's content and period, and leaves every other field to the base class. Rows are looked up by
 * index in the inherited rawData collection.
 */
namespace LANNOLOR.Flooding.GUI.Result2DMapsEditor
{
    using System;
    using System.Collections.Generic;

    using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
    using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
    using LANNOLOR.Flooding.Interface.DataModule;

    public class Result2DMapsDataProvider : EditorDataProvider<IResult2DMap>
    {
        public Result2DMapsDataProvider(IFloodingDataContainer floodingData, IEditorData<IResult2DMap> data) : base(floodingData, data)
        {
        }

        protected override void InitFieldInfos()
        {
            // Clearing first lets this run again without earlier entries remaining.
            FieldInfos.Clear();
            FieldInfos.Add("Id", new FieldInfo("Id", typeof(string)));
            FieldInfos.Add("Name", new FieldInfo("Name", "Id", typeof(string), false));
            FieldInfos.Add("FilePath", new FieldInfo("FilePath", "File path", typeof(string), false));
            FieldInfos.Add("Content", new FieldInfo("Content", "Type", typeof(ContentType), true));
            FieldInfos.Add("Extent", new FieldInfo("Extent", "Spatial extent", typeof(ExtentOption), true));
            FieldInfos.Add("Period", new FieldInfo("Period", "Period type", typeof(PeriodType), true));
            FieldInfos.Add("StartTime", new FieldInfo("StartTime", "Start time", typeof(DateTime), false));
            FieldInfos.Add("EndTime", new FieldInfo("EndTime", "End time", typeof(DateTime), false));
            FieldInfos.Add("Frequency", new FieldInfo("Frequency", "Frequency", typeof(int), false));
            FieldInfos.Add("ItemTypes", new FieldInfo("ItemTypes", typeof(ISimpleValueList<int>)));
            FieldInfos.Add("LocationList", new FieldInfo("LocationList", typeof(ISimpleList<ILocation2D>)));
        }

        public override object[] GetRawValues(IResult2DMap item)
        {
            // Keep this order aligned with the registration order in InitFieldInfos so each value
            // lines up with its field.
            return new object[]
            {
                item.Id, item.Name, item.FilePath, item.Content, item.Extent, item.Period,
                item.StartTime, item.EndTime, item.Frequency, item.ItemTypes, item.LocationList
            };
        }

        public override bool SetRawValue(IResult2DMap item, string field, object newValue)
        {
            // Each case casts or unboxes the incoming object directly, so a value of another
            // runtime type throws InvalidCastException instead of returning false.
            switch (field)
            {
                case "Name":
                    item.Name = (string)newValue;
                    return true;
                case "FilePath":
                    item.FilePath = (string)newValue;
                    return true;
                case "Content":
                    item.Content = (ContentType)newValue;
                    return true;
                case "Extent":
                    item.Extent = (ExtentOption)newValue;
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
                    // The item's existing list is filled through Assign rather than being replaced
                    // by another list object.
                    item.ItemTypes.Assign((IList<int>) newValue);
                    return true;
                case "LocationList":
                    return true;
            }
            // Unmatched names, including Id, return false and leave the item unchanged.
            return false;
        }

        public override bool CellReadOnly(int index, string field)
        {
            // The index must be a valid row position in rawData.
            IResult2DMap map = rawData[index];
            if (field == "Period" || field == "Frequency" || field == "StartTime" || field == "EndTime")
            {
               // Example: with Period set to All, StartTime and EndTime are read-only whatever the
               // content. With any other period they are locked, like Period and Frequency, only
               // when Content is Polygons.
               if((field == "StartTime" || field == "EndTime") && map.Period == PeriodType.All)
                   return true; 
                
               return map.Content == ContentType.Polygons;
            }

            return base.CellReadOnly(index, field);
        }
    }
}
