using System;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// A 2D result map of the grid model. A change of its item codes or of its points is told as a
    /// change of ItemTypes or LocationList.
    /// </summary>
    public class Result2DMap : ModelItem, IResult2DMap
    {
        private string _filePath = string.Empty;
        private ContentType _content;
        private ExtentOption _extent;
        private PeriodType _period;
        private DateTime _startTime = DateTime.Today;
        private DateTime _endTime = DateTime.Today;
        private int _frequency = 1;
        private readonly SimpleValueList<int> _itemTypes = new SimpleValueList<int>();
        private readonly SimpleList<ILocation2D> _locationList = Location2D.NewList();

        public Result2DMap(string id, string name) : base(id, name)
        {
            _itemTypes.Changed += (sender, e) => OnChanged(new FloodingDataChangedEventArgs(FloodingDataChangedAction.PropertyChanged, "ItemTypes"));
            Hold(_locationList, "LocationList");
        }

        public string FilePath
        {
            get { return _filePath; }
            set { Set(ref _filePath, value, "FilePath"); }
        }

        public ContentType Content
        {
            get { return _content; }
            set { Set(ref _content, value, "Content"); }
        }

        public ExtentOption Extent
        {
            get { return _extent; }
            set { Set(ref _extent, value, "Extent"); }
        }

        public PeriodType Period
        {
            get { return _period; }
            set { Set(ref _period, value, "Period"); }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set { Set(ref _startTime, value, "StartTime"); }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { Set(ref _endTime, value, "EndTime"); }
        }

        public int Frequency
        {
            get { return _frequency; }
            set { Set(ref _frequency, value, "Frequency"); }
        }

        public ISimpleValueList<int> ItemTypes
        {
            get { return _itemTypes; }
        }

        public ISimpleList<ILocation2D> LocationList
        {
            get { return _locationList; }
        }

        /// <summary>A list of maps named "Map 1", "Map 2", ...</summary>
        public static SimpleList<IResult2DMap> NewList()
        {
            return new SimpleList<IResult2DMap>("Map ", (id, name) => new Result2DMap(id, name));
        }
    }

    /// <summary>
    /// A 2D result map of the flexible-mesh model.
    /// </summary>
    public class Result2DFMMap : Result2DMap, IResult2DFMMap
    {
        private FloodDryTreatment _floodDryTreatment;

        public Result2DFMMap(string id, string name) : base(id, name)
        {
        }

        public FloodDryTreatment FloodDryTreatment
        {
            get { return _floodDryTreatment; }
            set { Set(ref _floodDryTreatment, value, "FloodDryTreatment"); }
        }

        /// <summary>A list of maps named "Map 1", "Map 2", ...</summary>
        public static new SimpleList<IResult2DFMMap> NewList()
        {
            return new SimpleList<IResult2DFMMap>("Map ", (id, name) => new Result2DFMMap(id, name));
        }
    }
}
