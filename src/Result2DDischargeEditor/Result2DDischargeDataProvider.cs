/*
 * Maps an IResult2DFMDischarge item to eleven named editor fields and back. InitFieldInfos
 * registers each field's name, caption and type, GetRawValues reads an item's values in that same
 * order, and SetRawValue writes one named field back. The four LocationList fields read and write
 * the X and Y of the item's first two points. CellReadOnly locks the start and end times while the
 * period covers the entire simulation.
 */
using System;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Generic.MikeZero;

namespace LANNOLOR.Flooding.GUI.Result2DDischargeEditor
{
    public class Result2DDischargeDataProvider : EditorDataProvider<IResult2DFMDischarge>
    {
        public Result2DDischargeDataProvider(IFloodingDataContainer floodingData, IEditorData<IResult2DFMDischarge> data)
            : base(floodingData, data)
        {
        }

        /// <summary>
        /// Clearing first means a repeated call starts again from an empty set. The four coordinate
        /// fields pass eumItem.eumIGeographicalCoordinate in the place where the other fields pass
        /// a boolean.
        /// </summary>
        protected override void InitFieldInfos()
        {
            FieldInfos.Clear();
            FieldInfos.Add("Id", new FieldInfo("Id", typeof(string)));
            FieldInfos.Add("Name", new FieldInfo("Name", "Id", typeof(string), false, false));
            FieldInfos.Add("FilePath", new FieldInfo("FilePath", "File name", typeof(string), false, false));
            FieldInfos.Add("Period", new FieldInfo("Period", "Period", typeof(PeriodType), true, false));
            FieldInfos.Add("StartTime", new FieldInfo("StartTime", "Start", typeof(System.DateTime), false, false));
            FieldInfos.Add("EndTime", new FieldInfo("EndTime", "End", typeof(System.DateTime), false, false));
            FieldInfos.Add("Frequency", new FieldInfo("Frequency", "Frequency", typeof(int), false, false));
            FieldInfos.Add("LocationList_X0", new FieldInfo("LocationList_X0", "From X", typeof(double), 
                                    eumItem.eumIGeographicalCoordinate, false));
            FieldInfos.Add("LocationList_Y0", new FieldInfo("LocationList_Y0", "From Y", typeof(double),
                                    eumItem.eumIGeographicalCoordinate, false));
            FieldInfos.Add("LocationList_X1", new FieldInfo("LocationList_X1", "To X", typeof(double),
                                     eumItem.eumIGeographicalCoordinate, false));
            FieldInfos.Add("LocationList_Y1", new FieldInfo("LocationList_Y1", "To Y", typeof(double),
                                     eumItem.eumIGeographicalCoordinate, false));
        }

        /// <summary>
        /// Index i of the returned array matches the i-th field added in InitFieldInfos, so the two
        /// lists line up only if a new field goes at the same place in both. LocationList needs at
        /// least two points, because indexing [1] throws with fewer.
        /// </summary>
        public override object[] GetRawValues(Interface.DataModule.IResult2DFMDischarge item)
        {
            return new object[] { item.Id,
                                               item.Name,
                                               item.FilePath,
                                               item.Period,
                                               item.StartTime,
                                               item.EndTime,
                                               item.Frequency,
                                               item.LocationList[0].X,
                                               item.LocationList[0].Y,
                                               item.LocationList[1].X,
                                               item.LocationList[1].Y
            };
        }

        /// <summary>
        /// Each cast unboxes to the field's exact registered type. For example, a boxed int passed
        /// for LocationList_X0 throws InvalidCastException instead of converting to double, and a
        /// null value for a value-type field throws as well. Id, and any name not listed here,
        /// returns false and leaves the item unchanged; a matched name returns true.
        /// </summary>
        public override bool SetRawValue(IResult2DFMDischarge item, string field, object newValue)
        {
            if (field == "Name")
                item.Name = (string)newValue;
            else if (field == "FilePath")
                item.FilePath = (string)newValue;
            else if (field == "Period")
                item.Period = (PeriodType)newValue;
            else if (field == "StartTime")
                item.StartTime = (System.DateTime)newValue;
            else if (field == "EndTime")
                item.EndTime = (System.DateTime)newValue;
            else if (field == "Frequency")
                item.Frequency = (int)newValue;
            else if (field == "LocationList_X0")
                item.LocationList[0].X = (double)newValue;
            else if (field == "LocationList_Y0")
                item.LocationList[0].Y = (double)newValue;
            else if (field == "LocationList_X1")
                item.LocationList[1].X = (double)newValue;
            else if (field == "LocationList_Y1")
                item.LocationList[1].Y = (double)newValue;

            else
                return false;

            return true;

        }

        /// <summary>
        /// For StartTime and EndTime the answer comes from the item's period alone: read-only for
        /// EntireSimulation and editable for any other period, without consulting the base. The
        /// base decides every other field, and it decides all fields when rawData is null. index
        /// must lie within rawData.
        /// </summary>
        public override bool CellReadOnly(int index, string field)
        {
            if (rawData != null)
            {
                IResult2DFMDischarge currentItem = rawData[index];
                if (field == "StartTime" || field == "EndTime")
                {
                    return (currentItem.Period == PeriodType.EntireSimulation);
                }
            }
            return base.CellReadOnly(index, field);
        }
    }
}
