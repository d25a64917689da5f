/*
 * Defines the parts a boundary holds: the HD source settings, the Q-h curve with its rows, and the
 * soft start. Each is a ModelItem whose setters pass the new value and the property name to Set.
 * The source, curve and soft start are built with a null id and name because a boundary creates
 * them directly, while a Q-h row takes its id from the curve's list factory.
 */
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    public class M2DHDSource : ModelItem, IM2DHDSource
    {
        private BndSourceType _sourceType;
        private FormatType _format;
        private double _dischargeConstValue;
        private double _velocityConstValue;
        private double _directionConstValue;
        private string _filePath = string.Empty;
        /// <summary>
        /// All three item numbers start at 1, matching ItemNo on the boundary.
        /// </summary>
        private int _disItemNo = 1;
        private int _velItemNo = 1;
        private int _dirItemNo = 1;
        /// <summary>
        /// Empty rather than null, like FilePath.
        /// </summary>
        private string _connectedSource = string.Empty;

        public M2DHDSource() : base(null, null)
        {
        }

        /// <summary>
        /// The container lists the display names for source types under IM21BoundarySourceType and
        /// IM21FMBoundarySourceType.
        /// </summary>
        public BndSourceType SourceType
        {
            get { return _sourceType; }
            set { Set(ref _sourceType, value, "SourceType"); }
        }

        public FormatType Format
        {
            get { return _format; }
            set { Set(ref _format, value, "Format"); }
        }

        public double DischargeConstValue
        {
            get { return _dischargeConstValue; }
            set { Set(ref _dischargeConstValue, value, "DischargeConstValue"); }
        }

        public double VelocityConstValue
        {
            get { return _velocityConstValue; }
            set { Set(ref _velocityConstValue, value, "VelocityConstValue"); }
        }

        public double DirectionConstValue
        {
            get { return _directionConstValue; }
            set { Set(ref _directionConstValue, value, "DirectionConstValue"); }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { Set(ref _filePath, value, "FilePath"); }
        }

        public int DisItemNo
        {
            get { return _disItemNo; }
            set { Set(ref _disItemNo, value, "DisItemNo"); }
        }

        public int VelItemNo
        {
            get { return _velItemNo; }
            set { Set(ref _velItemNo, value, "VelItemNo"); }
        }

        public int DirItemNo
        {
            get { return _dirItemNo; }
            set { Set(ref _dirItemNo, value, "DirItemNo"); }
        }

        public string ConnectedSource
        {
            get { return _connectedSource; }
            set { Set(ref _connectedSource, value, "ConnectedSource"); }
        }
    }

    public class M2DHDQHCurve : ModelItem, IM2DHDQHCurve
    {
        private QHRelationType _qhType;
        private double _referenceValue;

        public M2DHDQHCurve() : base(null, null)
        {
            // The list gets a null name prefix and the factory drops the name, so each row carries
            // only the id the list gives it.
            QHList = new SimpleList<IQHValue>(null, (id, name) => new QHValue(id));
            // The list is passed to Hold under "QHList", as M21Boundary does with LocationList.
            Hold(QHList, "QHList");
        }

        public QHRelationType QHType
        {
            get { return _qhType; }
            // The container lists this option's display names under IM2DHDQHCurveQHType.
            set { Set(ref _qhType, value, "QHType"); }
        }

        public double ReferenceValue
        {
            get { return _referenceValue; }
            set { Set(ref _referenceValue, value, "ReferenceValue"); }
        }

        public ISimpleList<IQHValue> QHList { get; private set; }
    }

    public class QHValue : ModelItem, IQHValue
    {
        private double _h;
        private double _q;

        /// <summary>
        /// A row has an id but no name.
        /// </summary>
        public QHValue(string id) : base(id, null)
        {
        }

        public double H
        {
            get { return _h; }
            set { Set(ref _h, value, "H"); }
        }

        public double Q
        {
            get { return _q; }
            set { Set(ref _q, value, "Q"); }
        }
    }

    public class M2DSoftStart : ModelItem, IM2DSoftStart
    {
        private double _timeInterval;
        private double _referenceValue;

        /// <summary>
        /// A flexible-mesh boundary holds this part through HoldPart, so its changes show up there
        /// as "SoftStart".
        /// </summary>
        public M2DSoftStart() : base(null, null)
        {
        }

        public double TimeInterval
        {
            get { return _timeInterval; }
            set { Set(ref _timeInterval, value, "TimeInterval"); }
        }

        public double ReferenceValue
        {
            get { return _referenceValue; }
            set { Set(ref _referenceValue, value, "ReferenceValue"); }
        }
    }
}
