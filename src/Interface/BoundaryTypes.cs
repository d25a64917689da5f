namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The kinds of 2D boundary, in the order of the boundary type lists. Each editor names the
    /// same kind its own way, so the names of one kind share one value.
    /// </summary>
    public enum Boundary2DType
    {
        // A line of given discharge; its sub-type is Format2.
        Discharge = 0,
        Flow = Discharge,
        Wq = Discharge,
        Constant = Discharge,

        // A line of given water level; its sub-type is Format3.
        WaterLevel = 1,
        UQ = WaterLevel,
        WaterLevelTimeSeries = WaterLevel,
        H = WaterLevel,

        // A line with a Q-h relation; its sub-type is the curve's QHType.
        QHRelation = 2,
        Q_H = QHRelation,
        QH = QHRelation,
        HQ = QHRelation,
        QhRelation = QHRelation,

        // A point source at SourceX, SourceY; its sub-type is the HD source's SourceType.
        DischargeCell = 3,
        QVariation = DischargeCell,
        Wind = DischargeCell,
        Sper = DischargeCell,
        Level = DischargeCell,
        HorizontalPoint = DischargeCell,

        // A source over the boundary's locations; its sub-type is the HD source's SourceType.
        NetSource = 4,
        AddedResistance = NetSource,
        AtmosphericPressure = NetSource,
        WLCPQ = NetSource,
        Flux = NetSource,

        Rainfall = 5,
        Evaporation = 6,

        // A closed boundary (flexible mesh only); its sub-type is ClosedType.
        Closed = 7,
        ClosedBoundary = Closed,
        InternalClosedBou = Closed,
        Gate = Closed
    }

    /// <summary>How a boundary value is given: a constant, a time series file, or a file along the boundary.</summary>
    public enum FormatType
    {
        Constant = 0,

        DfsFile = 1,
        Dfs0 = DfsFile,

        Dfs2DGenericData = 2
    }

    /// <summary>What a point source gives: discharge and velocity, discharge only, or the velocity of a connected source.</summary>
    public enum BndSourceType
    {
        Qhex = 0,
        Type0 = Qhex,

        LowRe = 1,
        Type1 = LowRe,

        Qvv = 2,
        Type2 = Qvv
    }

    /// <summary>A Q-h table as it is, or relative to a reference level.</summary>
    public enum QHRelationType
    {
        Constant = 0,
        ReferenceQH = 1
    }

    public enum FMClosedType
    {
        ZeroNormalVelocity = 0,
        ZeroVelocity = 1
    }

    public enum FMInterpolationType
    {
        Linear = 0,
        PiecewiseCubic = 1
    }

    public enum FMInterpolationOrder
    {
        FirstOrder = 0,
        SecondOrder = 1
    }
}
