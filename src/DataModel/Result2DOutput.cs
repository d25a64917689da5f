using System;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// What the 2D result outputs (maps, time series, discharge lines) share: the output file, the
    /// period and its frequency, and a list of points whose changes are told as changes of
    /// LocationList. New outputs cover the whole simulation from today, every time step.
    /// </summary>
    public abstract class Result2DOutput : ModelItem
    {
        private string _filePath = string.Empty;
        private PeriodType _period;
        private DateTime _startTime = DateTime.Today;
        private DateTime _endTime = DateTime.Today;
        private int _frequency = 1;

        protected Result2DOutput(string id, string name, ISimpleList<ILocation2D> locationList) : base(id, name)
        {
            LocationList = locationList;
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
    }
}
