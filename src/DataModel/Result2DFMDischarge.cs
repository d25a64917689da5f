using System;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    public class Result2DFMDischarge : ModelItem, IResult2DFMDischarge
    {
        private string _filePath = string.Empty;
        private PeriodType _period = PeriodType.WholeSimulation;
        private DateTime _startTime = DateTime.Today;
        private DateTime _endTime = DateTime.Today;
        private int _frequency = 1;

        public Result2DFMDischarge(string id, string name) : base(id, name)
        {
            var locations = Location2D.NewList();
            locations.AddNew().Name = "From";
            locations.AddNew().Name = "To";
            LocationList = locations;
            Hold(LocationList, "LocationList");
        }

        public string FilePath
        {
            get { return _filePath; }
            set { Set(ref _filePath, value, "FilePath"); }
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

        public ISimpleList<ILocation2D> LocationList { get; private set; }

        /// <summary>A list of discharge lines named "Discharge 1", "Discharge 2", ...</summary>
        public static SimpleList<IResult2DFMDischarge> NewList()
        {
            return new SimpleList<IResult2DFMDischarge>("Discharge ", (id, name) => new Result2DFMDischarge(id, name));
        }
    }
}
