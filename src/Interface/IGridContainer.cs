using System;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The rectangular grid of the model: its definition and the grid last generated from it.
    /// </summary>
    public interface IGridContainer
    {
        IGridDefinition GridDefinition { get; }

        /// <summary>Null until a grid is generated.</summary>
        IGridTopoData GridTopoData { get; set; }
    }

    /// <summary>
    /// A rectangular grid given by its lower-left and upper-right corners and its cell sizes. Each
    /// change is told with Name the property ("TopographIndentation" for Indent).
    /// </summary>
    public interface IGridDefinition
    {
        event EventHandler<FloodingDataChangedEventArgs> GridDefinitionChanged;

        double Easting { get; set; }

        double Northing { get; set; }

        double UpperRightEasting { get; set; }

        double UpperRightNorthing { get; set; }

        double CellXSpacing { get; set; }

        double CellYSpacing { get; set; }

        /// <summary>Fine cells along each side of a coarse cell, in the coarse/fine grid.</summary>
        int CoarseFineCellSpacingRatio { get; set; }

        /// <summary>The orientation of the grid, in degrees.</summary>
        double ProjNYCRotation { get; set; }

        /// <summary>One of the Elevation values.</summary>
        int LandValueOption { get; set; }

        double LandValue { get; set; }

        double LandValueRelative { get; set; }

        int BoundaryWidth { get; set; }

        double Indent { get; set; }

        /// <summary>Grid points along X (cells + 1); fine points in the coarse/fine grid.</summary>
        int XPoints { get; }

        /// <summary>Grid points along Y (cells + 1); fine points in the coarse/fine grid.</summary>
        int YPoints { get; }

        /// <summary>True when the definition gives at least one cell.</summary>
        bool IsGridValid { get; }

        /// <summary>The grid, or null when the definition can't make one.</summary>
        IGridTopoData MakeGrid(bool coarseFine);

        /// <summary>Tells a change with Name the given name, e.g. after a group of changes.</summary>
        void PushTransactionEndNotification(string name);

        /// <summary>
        /// Writes the bathymetry file of the grid, and of the fine grid when finePath is given; a
        /// value array that doesn't fit its grid gives zeros. An existing coarse file stays.
        /// </summary>
        void CreateM21Bathymetry(string coarsePath, float[] coarseValues, string finePath, float[] fineValues);
    }

    /// <summary>A generated rectangular grid.</summary>
    public interface IGridTopoData
    {
        bool IsEmpty { get; }
    }
}
