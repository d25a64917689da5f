/*
 * Holds the per-model parameters: bathymetry paths, the mesh path, boundary lists and result
 * lists. Path setters skip equal values and otherwise raise DomainFilePathChanged with the
 * property name and the Value action. The boundary and result lists are created once with the
 * container and can't be replaced.
 */
using System;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// The parameters of the grid model: its bathymetry files and its result outputs.
    /// </summary>
    public class M21ParamsContainer : IM21ParamsContainer
    {
        /// <summary>
        /// Paths start empty, not null.
        /// </summary>
        private string _gridFilePath = string.Empty;
        private string _fineGridFilePath = string.Empty;

        public M21ParamsContainer()
        {
            ResultSpec = new M21ResultSpec();
        }

        public event EventHandler<FloodingDataChangedEventArgs> DomainFilePathChanged;

        public string GridFilePath
        {
            get { return _gridFilePath; }
            set { SetPath(ref _gridFilePath, value, "GridFilePath"); }
        }

        public string FineGridFilePath
        {
            get { return _fineGridFilePath; }
            set { SetPath(ref _fineGridFilePath, value, "FineGridFilePath"); }
        }

        public IM21ResultSpec ResultSpec { get; private set; }

        /// <summary>
        /// Created with the container; because the property is getter-only, the list object is
        /// never swapped and only its contents change.
        /// </summary>
        public IM21BoundaryList Boundaries { get; } = new M21BoundaryList();

        private void SetPath(ref string field, string value, string property)
        {
            // An equal path raises nothing; for example, setting GridFilePath to its current value
            // is silent.
            if (field == value)
                return;
            field = value;
            // Both paths share one event, so handlers tell them apart by the property name in the
            // args.
            if (DomainFilePathChanged != null)
                DomainFilePathChanged(this, new FloodingDataChangedEventArgs(FloodingDataChangedAction.Value, property));
        }
    }

    /// <summary>
    /// The parameters of the flexible-mesh model: its mesh file and its result outputs.
    /// </summary>
    public class M21FMParamsContainer : IM21FMParamsContainer
    {
        private string _meshFilePath = string.Empty;

        public M21FMParamsContainer()
        {
            ResultSpec = new M21FMResultSpec();
        }

        public event EventHandler<FloodingDataChangedEventArgs> DomainFilePathChanged;

        public string MeshFilePath
        {
            get { return _meshFilePath; }
            set
            {
                // Works like SetPath in the grid container: an unchanged path raises no event.
                if (_meshFilePath == value)
                    return;
                _meshFilePath = value;
                if (DomainFilePathChanged != null)
                    DomainFilePathChanged(this, new FloodingDataChangedEventArgs(FloodingDataChangedAction.Value, "MeshFilePath"));
            }
        }

        public IM21FMResultSpec ResultSpec { get; private set; }

        /// <summary>
        /// Creating this list also creates its closed boundary, so a new flexible-mesh model starts
        /// with one boundary.
        /// </summary>
        public IM21FMBoundaryList Boundaries { get; } = new M21FMBoundaryList();
    }

    public class M21ResultSpec : IM21ResultSpec
    {
        /// <summary>
        /// Each result list comes from its type's NewList factory at construction.
        /// </summary>
        public ISimpleList<IResult2DMap> Result2DMapList { get; } = Result2DMap.NewList();
        public ISimpleList<IResult2DTimeSeries> Result2DTimeSeriesList { get; } = Result2DTimeSeries.NewList();
    }

    public class M21FMResultSpec : IM21FMResultSpec
    {
        public ISimpleList<IResult2DFMMap> Result2DMapList { get; } = Result2DFMMap.NewList();
        public ISimpleList<IResult2DFMDischarge> Result2DDischargeList { get; } = Result2DFMDischarge.NewList();
        public ISimpleList<IResult2DFMTimeSeries> Result2DTimeSeriesList { get; } = Result2DFMTimeSeries.NewList();
    }
}
