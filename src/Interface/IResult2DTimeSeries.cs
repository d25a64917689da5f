using System;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// A time series output of the grid model: the item values at a list of locations, written to
    /// a file for the whole simulation or a period of the user's.
    /// </summary>
    public interface IResult2DTimeSeries : IHasId, IHasName
    {
        string FilePath { get; set; }

        PeriodType Period { get; set; }

        DateTime StartTime { get; set; }

        DateTime EndTime { get; set; }

        /// <summary>Every how many time steps a value is written.</summary>
        int Frequency { get; set; }

        /// <summary>The codes of the output items.</summary>
        ISimpleValueList<int> ItemTypes { get; }

        ISimpleList<ILocation2D> LocationList { get; }
    }

    /// <summary>
    /// A time series output of the flexible-mesh model.
    /// </summary>
    public interface IResult2DFMTimeSeries : IResult2DTimeSeries
    {
        InterpolationOption InterpolationOption { get; set; }

        FloodDryTreatment FloodDryTreatment { get; set; }
    }

    /// <summary>How a mesh output gets the value at a location.</summary>
    public enum InterpolationOption
    {
        DiscreteValues = 0,
        InterpolatedValues = 1
    }
}
