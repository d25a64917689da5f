using System;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// A discharge output of the flexible-mesh model: the flow across a line from a "From" point
    /// to a "To" point, written to a file.
    /// </summary>
    public interface IResult2DFMDischarge : IHasId, IHasName
    {
        string FilePath { get; set; }

        PeriodType Period { get; set; }

        DateTime StartTime { get; set; }

        DateTime EndTime { get; set; }

        int Frequency { get; set; }

        /// <summary>Always two points: [0] is "From", [1] is "To".</summary>
        ISimpleList<ILocation2D> LocationList { get; }
    }
}
