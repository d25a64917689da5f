/*
 * Models the boundaries of the grid and flexible-mesh models and the lists that hold them.
 * Boundary2D keeps the settings both kinds share and builds its Q-h curve and HD source through
 * HoldPart, which subscribes to each part's Changed event and raises it again from the boundary.
 * M21Boundary adds a line and a location list, and M21FMBoundary adds a soft start, interpolation
 * settings, mesh nodes and a code. BoundaryList puts the generic named list behind the boundary
 * interfaces. M21FMBoundaryList adds its closed boundary in its constructor, numbers later
 * boundaries in CreateItemObj() and, on removal, hands the removed boundary's nodes back to code
 * 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// What the boundaries of both models hold. A new boundary is a constant discharge. A change
    /// inside its Q-h curve or HD source is told as a change of "QHRelation" or "HDSource" whose
    /// details are the part's own notice.
    /// </summary>
    public abstract class Boundary2D : ModelItem, IM2DBoundary
    {
        private Boundary2DType _bndType = Boundary2DType.Discharge;
        private FormatType _format2;
        private FormatType _format3;
        private double _constValue;
        private string _filePath = string.Empty;
        /// <summary>
        /// Item numbers start at 1 here and in the HD source, not at 0.
        /// </summary>
        private int _itemNo = 1;
        private double _sourceX;
        private double _sourceY;

        protected Boundary2D(string id, string name) : base(id, name)
        {
            // Both parts exist from construction and can't be replaced, since their setters are
            // private; the names given to HoldPart are the names their changes are reported under.
            QHRelation = HoldPart(new M2DHDQHCurve(), "QHRelation");
            HDSource = HoldPart(new M2DHDSource(), "HDSource");
        }

        public Boundary2DType BndType
        {
            get { return _bndType; }
            set { Set(ref _bndType, value, "BndType"); }
        }

        public FormatType Format2
        {
            get { return _format2; }
            set { Set(ref _format2, value, "Format2"); }
        }

        public FormatType Format3
        {
            get { return _format3; }
            set { Set(ref _format3, value, "Format3"); }
        }

        public double ConstValue
        {
            get { return _constValue; }
            set { Set(ref _constValue, value, "ConstValue"); }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { Set(ref _filePath, value, "FilePath"); }
        }

        public int ItemNo
        {
            get { return _itemNo; }
            set { Set(ref _itemNo, value, "ItemNo"); }
        }

        public double SourceX
        {
            get { return _sourceX; }
            set { Set(ref _sourceX, value, "SourceX"); }
        }

        public double SourceY
        {
            get { return _sourceY; }
            set { Set(ref _sourceY, value, "SourceY"); }
        }

        public IM2DHDQHCurve QHRelation { get; private set; }

        public IM2DHDSource HDSource { get; private set; }

        /// <summary>Passes each change of a part this boundary holds on as a change of the property.</summary>
        protected TPart HoldPart<TPart>(TPart part, string property) where TPart : ModelItem
        {
            // The part's own event args travel inside AffectedInstanceInfo together with the part,
            // so a listener sees a single PropertyChanged under the property name and can still
            // find out which part changed and how.
            part.Changed += (sender, e) => OnChanged(
                new FloodingDataChangedEventArgs(FloodingDataChangedAction.PropertyChanged, property, new AffectedInstanceInfo(part, e)));
            return part;
        }
    }

    public class M21Boundary : Boundary2D, IM21Boundary
    {
        private double _fromX;
        private double _fromY;
        private double _toX;
        private double _toY;

        public M21Boundary(string id, string name) : base(id, name)
        {
            // The list is made with the "Location " prefix by Location2D.NewList and handed to
            // Hold under the property's name.
            LocationList = Location2D.NewList();
            Hold(LocationList, "LocationList");
        }

        public double FromX
        {
            get { return _fromX; }
            set { Set(ref _fromX, value, "FromX"); }
        }

        public double FromY
        {
            get { return _fromY; }
            set { Set(ref _fromY, value, "FromY"); }
        }

        public double ToX
        {
            get { return _toX; }
            set { Set(ref _toX, value, "ToX"); }
        }

        public double ToY
        {
            get { return _toY; }
            set { Set(ref _toY, value, "ToY"); }
        }

        public ISimpleList<ILocation2D> LocationList { get; private set; }
    }

    public class M21FMBoundary : Boundary2D, IM21FMBoundary
    {
        private FMClosedType _closedType;
        private FMInterpolationType _interpolationType;
        private FMInterpolationOrder _interpolationOrder;
        /// <summary>
        /// Starts as an empty array, not null, so RemoveBoundary can filter the nodes of a boundary
        /// that never got any.
        /// </summary>
        private IMeshNode[] _location = new IMeshNode[0];

        public M21FMBoundary(string id, string name) : base(id, name)
        {
            SoftStart = HoldPart(new M2DSoftStart(), "SoftStart");
        }

        public FMClosedType ClosedType
        {
            get { return _closedType; }
            set { Set(ref _closedType, value, "ClosedType"); }
        }

        public IM2DSoftStart SoftStart { get; private set; }

        public FMInterpolationType InterpolationType
        {
            get { return _interpolationType; }
            set { Set(ref _interpolationType, value, "InterpolationType"); }
        }

        public FMInterpolationOrder InterpolationOrder
        {
            get { return _interpolationOrder; }
            set { Set(ref _interpolationOrder, value, "InterpolationOrder"); }
        }

        public IMeshNode[] Location
        {
            get { return _location; }
            set { Set(ref _location, value, "Location"); }
        }

        /// <summary>
        /// Only this assembly can set the code; the list below sets it to 1 for the closed boundary
        /// and to the next free code for each new boundary.
        /// </summary>
        public int BndCode { get; internal set; }
    }

    /// <summary>A boundary list over the generic list; its list notices are its boundary notices.</summary>
    public abstract class BoundaryList<T> : SimpleList<T>, IM2DBoundaryList<T> where T : class, IHasId
    {
        protected BoundaryList(Func<string, string, T> create) : base("Boundary ", create)
        {
        }

        public event EventHandler<FloodingDataChangedEventArgs> BoundaryDataChanged
        {
            // Subscribing here subscribes straight to the list's ListDataChanged, so both event
            // names deliver the same notices.
            add { ListDataChanged += value; }
            remove { ListDataChanged -= value; }
        }

        public IEnumerable<T> Values
        {
            get { return this; }
        }

        public virtual void RemoveBoundary(string id)
        {
            Remove(id);
        }
    }

    /// <summary>The grid model's boundaries, named "Boundary 1", "Boundary 2", ...</summary>
    public class M21BoundaryList : BoundaryList<IM21Boundary>, IM21BoundaryList
    {
        public M21BoundaryList() : base((id, name) => new M21Boundary(id, name))
        {
        }
    }

    /// <summary>
    /// The flexible-mesh model's boundaries. The first is the fixed closed boundary, code 1: the mesh
    /// edges whose nodes no other boundary marks. Each new boundary gets the next free code from 2.
    /// </summary>
    public class M21FMBoundaryList : BoundaryList<IM21FMBoundary>, IM21FMBoundaryList
    {
        public M21FMBoundaryList() : base((id, name) => new M21FMBoundary(id, name))
        {
            // The cast holds because the factory given to the base builds M21FMBoundary objects.
            var closed = (M21FMBoundary)CreateItemObj(null);
            closed.Name = "Closed";
            closed.BndType = Boundary2DType.Closed;
            closed.BndCode = 1;
            Add(closed);
        }

        public IM21FMBoundary CreateItemObj()
        {
            var boundary = (M21FMBoundary)CreateItemObj(null);
            // The code is one above the highest in the list: codes 1, 2 and 5 give 6, and with
            // only the closed boundary the maximum is 1, so the first new one gets 2. The list
            // must not be empty, because Enumerable.Max throws on an empty sequence. The boundary
            // is not added here; AddBoundary does that.
            boundary.BndCode = Math.Max(1, this.Max(b => b.BndCode)) + 1;
            return boundary;
        }

        public void AddBoundary(IM21FMBoundary boundary)
        {
            Add(boundary);
        }

        /// <summary>Removes the boundary and gives its mesh nodes back to the closed boundary.</summary>
        public override void RemoveBoundary(string id)
        {
            // An unknown id gives null, and the method returns with nothing changed.
            IM21FMBoundary boundary = this[id];
            if (boundary == null)
                return;
            // Only nodes that still carry this boundary's code go back to 1, so a node in Location
            // that another boundary has since claimed keeps that code. The nodes are reset before
            // the boundary leaves the list.
            foreach (IMeshNode node in boundary.Location.Where(n => n.Attribute == boundary.BndCode))
                node.Attribute = 1;
            Remove(boundary);
        }
    }
}
