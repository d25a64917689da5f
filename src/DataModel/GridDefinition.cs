using System;
using System.IO;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Generic.MikeZero;
using LANNOLOR.Generic.MikeZero.DFS;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// The rectangular grid of the model: its definition and the grid last generated from it.
    /// </summary>
    public class GridContainer : IGridContainer
    {
        /// <param name="isCoarseFine">Tells whether the model uses the coarse/fine grid.</param>
        public GridContainer(Func<bool> isCoarseFine)
        {
            GridDefinition = new GridDefinition(isCoarseFine);
        }

        public IGridDefinition GridDefinition { get; private set; }

        public IGridTopoData GridTopoData { get; set; }
    }

    /// <summary>
    /// A rectangular grid: the corners give its extent, the cell sizes its cells (the extent is
    /// covered by whole cells). In the coarse/fine grid each coarse cell holds ratio x ratio fine
    /// cells, and the point counts are those of the fine grid.
    /// </summary>
    public class GridDefinition : ModelItem, IGridDefinition
    {
        private readonly Func<bool> _isCoarseFine;
        private double _easting;
        private double _northing;
        private double _upperRightEasting;
        private double _upperRightNorthing;
        private double _cellXSpacing = 10;
        private double _cellYSpacing = 10;
        private int _coarseFineCellSpacingRatio = 2;
        private double _projNYCRotation;
        private int _landValueOption = (int)Elevation.RelativeLandValue;
        private double _landValue;
        private double _landValueRelative;
        private int _boundaryWidth;
        private double _indent;

        public GridDefinition(Func<bool> isCoarseFine) : base(Guid.NewGuid().ToString(), null)
        {
            _isCoarseFine = isCoarseFine;
        }

        public event EventHandler<FloodingDataChangedEventArgs> GridDefinitionChanged
        {
            add { Changed += value; }
            remove { Changed -= value; }
        }

        public double Easting
        {
            get { return _easting; }
            set { Set(ref _easting, value, "Easting"); }
        }

        public double Northing
        {
            get { return _northing; }
            set { Set(ref _northing, value, "Northing"); }
        }

        public double UpperRightEasting
        {
            get { return _upperRightEasting; }
            set { Set(ref _upperRightEasting, value, "UpperRightEasting"); }
        }

        public double UpperRightNorthing
        {
            get { return _upperRightNorthing; }
            set { Set(ref _upperRightNorthing, value, "UpperRightNorthing"); }
        }

        public double CellXSpacing
        {
            get { return _cellXSpacing; }
            set { Set(ref _cellXSpacing, value, "CellXSpacing"); }
        }

        public double CellYSpacing
        {
            get { return _cellYSpacing; }
            set { Set(ref _cellYSpacing, value, "CellYSpacing"); }
        }

        public int CoarseFineCellSpacingRatio
        {
            get { return _coarseFineCellSpacingRatio; }
            set { Set(ref _coarseFineCellSpacingRatio, value, "CoarseFineCellSpacingRatio"); }
        }

        public double ProjNYCRotation
        {
            get { return _projNYCRotation; }
            set { Set(ref _projNYCRotation, value, "ProjNYCRotation"); }
        }

        public int LandValueOption
        {
            get { return _landValueOption; }
            set { Set(ref _landValueOption, value, "LandValueOption"); }
        }

        public double LandValue
        {
            get { return _landValue; }
            set { Set(ref _landValue, value, "LandValue"); }
        }

        public double LandValueRelative
        {
            get { return _landValueRelative; }
            set { Set(ref _landValueRelative, value, "LandValueRelative"); }
        }

        public int BoundaryWidth
        {
            get { return _boundaryWidth; }
            set { Set(ref _boundaryWidth, value, "BoundaryWidth"); }
        }

        public double Indent
        {
            get { return _indent; }
            set { Set(ref _indent, value, "TopographIndentation"); }
        }

        public int XPoints
        {
            get { return Cells(_upperRightEasting - _easting, _cellXSpacing) * Refinement(_isCoarseFine()) + 1; }
        }

        public int YPoints
        {
            get { return Cells(_upperRightNorthing - _northing, _cellYSpacing) * Refinement(_isCoarseFine()) + 1; }
        }

        public bool IsGridValid
        {
            get { return XPoints > 1 && YPoints > 1; }
        }

        /// <summary>The grid; in the coarse/fine grid its Fine is the fine grid.</summary>
        public IGridTopoData MakeGrid(bool coarseFine)
        {
            GridTopoData grid = Grid(1);
            if (grid.IsEmpty || (coarseFine && Refinement(true) == 0))
                return null;
            if (coarseFine)
                grid.Fine = Grid(Refinement(true));
            return grid;
        }

        public void PushTransactionEndNotification(string name)
        {
            OnChanged(new FloodingDataChangedEventArgs(FloodingDataChangedAction.EndTransaction, name));
        }

        /// <summary>
        /// Writes the grid, and the fine grid when finePath is given, as bathymetry files through the
        /// data-file library; nothing is written when the definition can't make the grid.
        /// </summary>
        public void CreateM21Bathymetry(string coarsePath, float[] coarseValues, string finePath, float[] fineValues)
        {
            var grid = (GridTopoData)MakeGrid(finePath != null);
            if (grid == null)
                return;
            if (!File.Exists(coarsePath))
                Write(coarsePath, grid, coarseValues);
            if (finePath != null)
                Write(finePath, grid.Fine, fineValues);
        }

        private static void Write(string path, GridTopoData grid, float[] values)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            int count = grid.XCount * grid.YCount;
            DfsFileFactory.DfsGridCreate(path, "Bathymetry", eumItem.eumIBathymetry, grid.X0, grid.Y0, grid.Dx, grid.Dy,
                grid.Orientation, grid.XCount, grid.YCount, values != null && values.Length == count ? values : new float[count]);
        }

        /// <summary>The grid with each cell split into ratio x ratio cells.</summary>
        private GridTopoData Grid(int ratio)
        {
            return new GridTopoData(_easting, _northing, _cellXSpacing / ratio, _cellYSpacing / ratio, _projNYCRotation,
                Cells(_upperRightEasting - _easting, _cellXSpacing) * ratio, Cells(_upperRightNorthing - _northing, _cellYSpacing) * ratio);
        }

        /// <summary>Fine cells along a coarse cell's side: the ratio in the coarse/fine grid (0 when it is below 1), else 1.</summary>
        private int Refinement(bool coarseFine)
        {
            return !coarseFine ? 1 : Math.Max(_coarseFineCellSpacingRatio, 0);
        }

        /// <summary>The number of whole cells that cover the length; 0 when either is not positive.</summary>
        private static int Cells(double length, double spacing)
        {
            if (length <= 0 || spacing <= 0)
                return 0;
            return (int)Math.Ceiling(length / spacing - 1e-9);
        }
    }

    /// <summary>
    /// A generated rectangular grid: its origin, cell sizes, orientation (degrees) and cell counts.
    /// </summary>
    public class GridTopoData : IGridTopoData
    {
        public GridTopoData(double x0, double y0, double dx, double dy, double orientation, int xCount, int yCount)
        {
            X0 = x0;
            Y0 = y0;
            Dx = dx;
            Dy = dy;
            Orientation = orientation;
            XCount = xCount;
            YCount = yCount;
        }

        public double X0 { get; private set; }

        public double Y0 { get; private set; }

        public double Dx { get; private set; }

        public double Dy { get; private set; }

        public double Orientation { get; private set; }

        public int XCount { get; private set; }

        public int YCount { get; private set; }

        /// <summary>The fine grid of a coarse/fine grid; null otherwise.</summary>
        public GridTopoData Fine { get; set; }

        public bool IsEmpty
        {
            get { return XCount == 0 || YCount == 0; }
        }
    }
}
