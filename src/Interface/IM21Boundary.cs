using System;
using System.Collections.Generic;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The 2D boundaries of a model. Every change is told through BoundaryDataChanged with the list
    /// as sender, a change inside a boundary as an item change whose details are the boundary's own
    /// notice.
    /// </summary>
    public interface IM2DBoundaryList<T>
    {
        event EventHandler<FloodingDataChangedEventArgs> BoundaryDataChanged;

        /// <summary>The boundaries in order; grid row i is boundary i.</summary>
        IEnumerable<T> Values { get; }

        T this[string id] { get; }

        int Count { get; }

        void RemoveBoundary(string id);

        void PushTransactionEndNotification(string name);
    }

    /// <summary>The boundaries of the grid model.</summary>
    public interface IM21BoundaryList : IM2DBoundaryList<IM21Boundary>
    {
        /// <summary>Creates a boundary with a fresh Id and a unique Name, and appends it.</summary>
        IM21Boundary AddNew();
    }

    /// <summary>
    /// The boundaries of the flexible-mesh model. The first is always the fixed closed boundary: the
    /// mesh edges no other boundary holds.
    /// </summary>
    public interface IM21FMBoundaryList : IM2DBoundaryList<IM21FMBoundary>
    {
        /// <summary>Creates a boundary with a fresh Id, Name and BndCode, without adding it.</summary>
        IM21FMBoundary CreateItemObj();

        void AddBoundary(IM21FMBoundary boundary);
    }

    /// <summary>What the boundaries of both models hold.</summary>
    public interface IM2DBoundary : IHasId, IHasName
    {
        Boundary2DType BndType { get; set; }

        /// <summary>The sub-type of a discharge boundary.</summary>
        FormatType Format2 { get; set; }

        /// <summary>The sub-type of a water level boundary.</summary>
        FormatType Format3 { get; set; }

        double ConstValue { get; set; }

        /// <summary>The time series file and its item (from 1).</summary>
        string FilePath { get; set; }

        int ItemNo { get; set; }

        /// <summary>The place of a point source.</summary>
        double SourceX { get; set; }

        double SourceY { get; set; }

        IM2DHDQHCurve QHRelation { get; }

        IM2DHDSource HDSource { get; }
    }

    /// <summary>A boundary of the grid model: a line from a point to a point, or locations.</summary>
    public interface IM21Boundary : IM2DBoundary
    {
        double FromX { get; set; }

        double FromY { get; set; }

        double ToX { get; set; }

        double ToY { get; set; }

        ISimpleList<ILocation2D> LocationList { get; }
    }

    /// <summary>A boundary of the flexible-mesh model: mesh nodes marked with its code.</summary>
    public interface IM21FMBoundary : IM2DBoundary
    {
        FMClosedType ClosedType { get; set; }

        IM2DSoftStart SoftStart { get; }

        FMInterpolationType InterpolationType { get; set; }

        FMInterpolationOrder InterpolationOrder { get; set; }

        IMeshNode[] Location { get; set; }

        /// <summary>The code its mesh nodes carry as Attribute: 1 for the closed boundary, 2 and up for the others.</summary>
        int BndCode { get; }
    }

    /// <summary>The inputs of a point source.</summary>
    public interface IM2DHDSource
    {
        BndSourceType SourceType { get; set; }

        FormatType Format { get; set; }

        double DischargeConstValue { get; set; }

        double VelocityConstValue { get; set; }

        double DirectionConstValue { get; set; }

        /// <summary>The one time series file of the source, with an item number (from 1) per input.</summary>
        string FilePath { get; set; }

        int DisItemNo { get; set; }

        int VelItemNo { get; set; }

        int DirItemNo { get; set; }

        /// <summary>The Name of the source whose discharge this one takes.</summary>
        string ConnectedSource { get; set; }
    }

    /// <summary>A Q-h table; changes of its values are told with Name "QHList".</summary>
    public interface IM2DHDQHCurve
    {
        QHRelationType QHType { get; set; }

        double ReferenceValue { get; set; }

        ISimpleList<IQHValue> QHList { get; }
    }

    public interface IQHValue : IHasId
    {
        double H { get; set; }

        double Q { get; set; }
    }

    /// <summary>How a boundary value is brought in at the start of a run.</summary>
    public interface IM2DSoftStart
    {
        double TimeInterval { get; set; }

        double ReferenceValue { get; set; }
    }
}
