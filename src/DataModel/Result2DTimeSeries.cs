using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// A time series output of the grid model. A change of its items or locations is told as a
    /// change of ItemTypes or LocationList.
    /// </summary>
    public class Result2DTimeSeries : Result2DOutput, IResult2DTimeSeries
    {
        private readonly SimpleValueList<int> _itemTypes = new SimpleValueList<int>();

        public Result2DTimeSeries(string id, string name) : base(id, name, Location2D.NewList())
        {
            _itemTypes.Changed += (sender, e) => OnChanged(new FloodingDataChangedEventArgs(FloodingDataChangedAction.PropertyChanged, "ItemTypes"));
        }

        public ISimpleValueList<int> ItemTypes
        {
            get { return _itemTypes; }
        }

        /// <summary>A list of outputs named "Time series 1", "Time series 2", ...</summary>
        public static SimpleList<IResult2DTimeSeries> NewList()
        {
            return new SimpleList<IResult2DTimeSeries>("Time series ", (id, name) => new Result2DTimeSeries(id, name));
        }
    }

    /// <summary>
    /// A time series output of the flexible-mesh model.
    /// </summary>
    public class Result2DFMTimeSeries : Result2DTimeSeries, IResult2DFMTimeSeries
    {
        private InterpolationOption _interpolationOption;
        private FloodDryTreatment _floodDryTreatment;

        public Result2DFMTimeSeries(string id, string name) : base(id, name)
        {
        }

        public InterpolationOption InterpolationOption
        {
            get { return _interpolationOption; }
            set { Set(ref _interpolationOption, value, "InterpolationOption"); }
        }

        public FloodDryTreatment FloodDryTreatment
        {
            get { return _floodDryTreatment; }
            set { Set(ref _floodDryTreatment, value, "FloodDryTreatment"); }
        }

        /// <summary>A list of outputs named "Time series 1", "Time series 2", ...</summary>
        public new static SimpleList<IResult2DFMTimeSeries> NewList()
        {
            return new SimpleList<IResult2DFMTimeSeries>("Time series ", (id, name) => new Result2DFMTimeSeries(id, name));
        }
    }
}
