namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// What a result map holds. It has two states, which each editor names its own way: values in
    /// time (0) and the maximum over the period (1).
    /// </summary>
    public enum ContentType
    {
        TimeVarying = 0,
        Statistical = TimeVarying,

        Maximum = 1,
        MaxMin = Maximum,
        Polygons = Maximum
    }

    /// <summary>The area a result map covers: the whole domain, or the user's points.</summary>
    public enum ExtentOption
    {
        WholeDomain = 0,

        UserDefined = 1,
        Customized = UserDefined
    }

    /// <summary>The domain types the maps editor tells apart (Domain2DType values).</summary>
    public enum DomainMapType
    {
        Domain2DXY = 1,
        Domain2DXYZ = 4
    }

    /// <summary>The item codes of a grid-model result map, one per check box.</summary>
    public enum Result2DMapItemCategory
    {
        TotalMaxWaterDepth = 1,
        TotalPFlux = 2,
        TotalQFlux = 3,
        WaterLevel = 4,
        Maesaure = 5,
        MaxStillWaterDepth = 6,
        MaxWaterDepthByQ = 7,
        MaxWaterDepthByPQ = 8,
        MaxWaterDepthByTimes = 9,
        MaxPFlux = 10,
        MaxQFlux = 11,
        MaxPFluxDividedByQFlux = 12,
        MaxTimes = 13
    }

    /// <summary>The item codes of a flexible-mesh result map, one per check box.</summary>
    public enum Result2DFMMapItemCategory
    {
        Surface = 1,
        StillWaterDepth = 2,
        TotalWaterDepth = 3,
        VelocityX = 4,
        VelocityY = 5,
        PFlux = 6,
        QFlux = 7,
        Speed = 8,
        Direction = 9,
        EddyViscosity = 16,
        CFL = 17,
        Element = 19
    }
}
