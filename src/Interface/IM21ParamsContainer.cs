using System;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The parameters of the grid model (domain types 1 to 3).
    /// </summary>
    public interface IM21ParamsContainer
    {
        string GridFilePath { get; set; }

        string FineGridFilePath { get; set; }

        /// <summary>Told with Action Value and Name the path property.</summary>
        event EventHandler<FloodingDataChangedEventArgs> DomainFilePathChanged;

        IM21ResultSpec ResultSpec { get; }

        IM21BoundaryList Boundaries { get; }
    }

    /// <summary>
    /// The parameters of the flexible-mesh model (domain type 4).
    /// </summary>
    public interface IM21FMParamsContainer
    {
        string MeshFilePath { get; set; }

        /// <summary>Told with Action Value and Name the path property.</summary>
        event EventHandler<FloodingDataChangedEventArgs> DomainFilePathChanged;

        IM21FMResultSpec ResultSpec { get; }

        IM21FMBoundaryList Boundaries { get; }
    }

    /// <summary>The 2D result outputs of the grid model.</summary>
    public interface IM21ResultSpec
    {
        ISimpleList<IResult2DMap> Result2DMapList { get; }

        ISimpleList<IResult2DTimeSeries> Result2DTimeSeriesList { get; }
    }

    /// <summary>The 2D result outputs of the flexible-mesh model.</summary>
    public interface IM21FMResultSpec
    {
        ISimpleList<IResult2DFMMap> Result2DMapList { get; }

        ISimpleList<IResult2DFMDischarge> Result2DDischargeList { get; }

        ISimpleList<IResult2DFMTimeSeries> Result2DTimeSeriesList { get; }
    }
}
