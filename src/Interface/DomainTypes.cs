namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The kinds of model domain, as the int values of IFloodingDataContainer.Domain2DType: three
    /// rectangular grid kinds (3 is the coarse/fine grid) and the flexible mesh.
    /// </summary>
    public static class Domain2DType
    {
        public const int ZeroDim = 1;
        public const int OneDim = 2;
        public const int TwoDim = 3;
        public const int Flexible = 4;
        public const int Domain2DTypeFM = Flexible;
    }

    /// <summary>How the elevation threshold of inactive grid cells is given.</summary>
    public enum Elevation
    {
        RelativeLandValue = 0,
        SpecifiedElevation = 1
    }

    /// <summary>How a mesh file is written.</summary>
    public enum MeshDefinionStorageMode
    {
        BinaryMode = 0
    }
}
