using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// A 2D result map of the grid model. A change of its item codes or of its points is told as a
    /// change of ItemTypes or LocationList.
    /// </summary>
    public class Result2DMap : Result2DOutput, IResult2DMap
    {
        private ContentType _content;
        private ExtentOption _extent;
        private readonly SimpleValueList<int> _itemTypes = new SimpleValueList<int>();

        public Result2DMap(string id, string name) : base(id, name, Location2D.NewList())
        {
            _itemTypes.Changed += (sender, e) => OnChanged(new FloodingDataChangedEventArgs(FloodingDataChangedAction.PropertyChanged, "ItemTypes"));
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

        public ISimpleValueList<int> ItemTypes
        {
            get { return _itemTypes; }
        }

        /// <summary>
        /// A list of maps named "Map 1", "Map 2", ... A new map starts with the two points of its
        /// area, which the area editors work with.
        /// </summary>
        public static SimpleList<IResult2DMap> NewList()
        {
            return new SimpleList<IResult2DMap>("Map ", (id, name) =>
            {
                var map = new Result2DMap(id, name);
                map.LocationList.AddNew();
                map.LocationList.AddNew();
                return map;
            });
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
