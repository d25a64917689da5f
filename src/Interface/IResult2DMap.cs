using System;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// A 2D result map of the grid model: a file of the chosen items over an area and a period.
    /// </summary>
    public interface IResult2DMap : IHasId, IHasName
    {
        string FilePath { get; set; }

        ContentType Content { get; set; }

        ExtentOption Extent { get; set; }

        PeriodType Period { get; set; }

        DateTime StartTime { get; set; }

        DateTime EndTime { get; set; }

        int Frequency { get; set; }

        /// <summary>The item codes of the output (Result2DMapItemCategory values).</summary>
        ISimpleValueList<int> ItemTypes { get; }

        /// <summary>The corners of a user-defined area.</summary>
        ISimpleList<ILocation2D> LocationList { get; }
    }

    /// <summary>
    /// A 2D result map of the flexible-mesh model; its item codes are Result2DFMMapItemCategory
    /// values.
    /// </summary>
    public interface IResult2DFMMap : IResult2DMap
    {
        FloodDryTreatment FloodDryTreatment { get; set; }
    }
}
