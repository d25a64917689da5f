/*
 * Holds the data of one project. The constructor builds the undo manager, the parameter containers
 * of both models, the grid and mesh containers, and a table of display names keyed by
 * interface-and-property strings. The grid container gets a lambda rather than a flag, so whether
 * the grid is coarse/fine is read from Domain2DType each time it is needed. Changing Domain2DType
 * raises Domain2DTypeChanged, and GetDomainValueStrings hands out the name lists.
 */
using System;
using System.Collections.Generic;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.UndoRedoManager.Interface;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// The model of one project: its domain type, its lists, and the display names of its domains.
    /// </summary>
    public class FloodingDataContainer : IFloodingDataContainer
    {
        /// <summary>
        /// Each key joins an interface name and a property name; each value maps an option's number
        /// to its display name.
        /// </summary>
        private readonly Dictionary<string, SortedList<int, string>> _domainValueStrings;
        /// <summary>
        /// A new project starts at ZeroDim until a domain type is chosen.
        /// </summary>
        private int _domain2DType = LANNOLOR.Flooding.Interface.DataModule.Domain2DType.ZeroDim;

        public FloodingDataContainer()
        {
            UndoManager = new LANNOLOR.UndoRedoManager.Interface.UndoRedoManager();
            M21Container = new M21ParamsContainer();
            M21FMContainer = new M21FMParamsContainer();
            // The grid counts as coarse/fine exactly while Domain2DType equals TwoDim, so a later
            // change of the domain type reaches the grid the next time it asks, without rebuilding
            // it.
            GridContainer = new GridContainer(() => Domain2DType == LANNOLOR.Flooding.Interface.DataModule.Domain2DType.TwoDim);
            MdfContainer = new MdfContainer();
            // Only the domain type list starts at 1, so its four names are keyed 1 to 4; every
            // other list starts at 0, for example the flexible-mesh boundary types, which run from
            // 0 Discharge to 7 Closed.
            _domainValueStrings = new Dictionary<string, SortedList<int, string>>
            {
                { "IFloodingDataContainerDomain2DType", Names(1, "Rectangular grid", "Rectangular grid (1D)", "Coarse/fine grid", "Flexible mesh") },
                { "IResult2DMapContent", Names(0, "Time varying", "Maximum") },
                { "IResult2DMapExtent", Names(0, "Whole domain", "User-defined area") },
                { "IResult2DMapPeriod", Names(0, "Whole simulation", "User-defined period") },
                { "IResult2DFMMapContent", Names(0, "Time varying", "Maximum") },
                { "IResult2DFMMapFloodDryTreatment", Names(0, "Wet elements only", "All elements") },
                { "IResult2DFMMapExtent", Names(0, "Whole domain", "User-defined area") },
                { "IResult2DFMMapPeriod", Names(0, "Whole simulation", "User-defined period") },
                { "IResult2DFMDischargePeriod", Names(0, "Whole simulation", "User-defined period") },
                { "IResult2DTimeSeriesPeriod", Names(0, "Whole simulation", "User-defined period") },
                { "IResult2DFMTimeSeriesPeriod", Names(0, "Whole simulation", "User-defined period") },
                { "IResult2DFMTimeSeriesInterpolationOption", Names(0, "Discrete values", "Interpolated values") },
                { "IResult2DFMTimeSeriesFloodDryTreatment", Names(0, "Wet elements only", "All elements") },
                { "IM21BoundaryBndType", Names(0, "Discharge", "Water level", "Q-h relation", "Point source", "Net source", "Rainfall", "Evaporation") },
                { "IM21FMBoundaryBndType", Names(0, "Discharge", "Water level", "Q-h relation", "Point source", "Net source", "Rainfall", "Evaporation", "Closed") },
                { "IM21FMBoundaryFormat2", Names(0, "Constant", "Time series") },
                { "IM21FMBoundaryFormat3", Names(0, "Constant", "Time series", "Varying along boundary") },
                { "IM2DHDQHCurveQHType", Names(0, "Q-h table", "Relative to reference level") },
                { "IM21BoundarySourceType", Names(0, "Discharge, speed and direction", "Discharge", "Connected: speed and direction") },
                { "IM21FMBoundarySourceType", Names(0, "Discharge, u and v velocity", "Discharge", "Connected: u and v velocity") },
                { "IM21FMBoundaryClosedType", Names(0, "Zero normal velocity", "Zero velocity") },
                { "IM21FMBoundaryInterpolationType", Names(0, "Linear", "Piecewise cubic") },
                { "IM21FMBoundaryInterpolationOrder", Names(0, "First order", "Second order") }
            };
        }

        public IUndoRedoManager UndoManager { get; private set; }

        public int Domain2DType
        {
            get { return _domain2DType; }
            set
            {
                // Setting the same value again raises no event.
                if (_domain2DType == value)
                    return;
                _domain2DType = value;
                if (Domain2DTypeChanged != null)
                    Domain2DTypeChanged(this, new FloodingDataChangedEventArgs(FloodingDataChangedAction.PropertyChanged, "Domain2DType"));
            }
        }

        public event EventHandler<FloodingDataChangedEventArgs> Domain2DTypeChanged;

        public IM21ParamsContainer M21Container { get; private set; }

        public IM21FMParamsContainer M21FMContainer { get; private set; }

        public IGridContainer GridContainer { get; private set; }

        public IMdfContainer MdfContainer { get; private set; }

        public SortedList<int, string> GetDomainValueStrings(string key)
        {
            // An unknown key throws KeyNotFoundException from the dictionary; the list returned is
            // the one stored, so changes made to it show in later lookups.
            return _domainValueStrings[key];
        }

        /// <summary>The names keyed first, first + 1, ... in order.</summary>
        private static SortedList<int, string> Names(int first, params string[] names)
        {
            var list = new SortedList<int, string>();
            foreach (var name in names)
                list.Add(first + list.Count, name);
            return list;
        }
    }
}
