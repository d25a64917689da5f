// Stand-in for the outside map library (ThinkGeo.MapSuite.Core and .DesktopEdition), a renderer: the
// map keeps its overlays and layers and paints the line features of its in-memory layers with the
// pen of their line style, scaled to CurrentExtent. The other settings are plain properties.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.Core
{
    public enum GeographyUnit
    {
        DecimalDegree,
        Meter
    }

    public enum DrawingQuality
    {
        Default
    }

    public enum MapResizeMode
    {
        PreserveScale
    }

    public enum ApplyUntilZoomLevel
    {
        Level20
    }

    public struct Vertex
    {
        public Vertex(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public abstract class BaseShape
    {
    }

    public class PointShape : BaseShape
    {
        public double X { get; set; }

        public double Y { get; set; }
    }

    public class LineShape : BaseShape
    {
        public LineShape()
        {
            Vertices = new Collection<Vertex>();
        }

        public Collection<Vertex> Vertices { get; private set; }
    }

    /// <summary>A rectangle given by its left, top, right and bottom (top is the larger Y).</summary>
    public class RectangleShape : BaseShape
    {
        public RectangleShape(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; private set; }

        public double Top { get; private set; }

        public double Right { get; private set; }

        public double Bottom { get; private set; }

        public double Width
        {
            get { return Right - Left; }
        }

        public double Height
        {
            get { return Top - Bottom; }
        }

        public PointShape GetCenterPoint()
        {
            return new PointShape { X = (Left + Right) / 2, Y = (Top + Bottom) / 2 };
        }
    }

    public class Feature
    {
        public Feature(BaseShape shape)
        {
            Shape = shape;
        }

        public BaseShape Shape { get; private set; }
    }

    public struct GeoColor
    {
        public int Alpha, Red, Green, Blue;

        public static GeoColor FromArgb(int alpha, int red, int green, int blue)
        {
            return new GeoColor { Alpha = alpha, Red = red, Green = green, Blue = blue };
        }
    }

    public class GeoPen
    {
        public GeoPen(GeoColor color, float width)
        {
            Color = color;
            Width = width;
        }

        public GeoColor Color { get; private set; }

        public float Width { get; private set; }
    }

    public class LineStyle
    {
        public LineStyle(GeoPen outerPen)
        {
            OuterPen = outerPen;
        }

        public GeoPen OuterPen { get; private set; }
    }

    public class ZoomLevel
    {
        public ApplyUntilZoomLevel ApplyUntilZoomLevel { get; set; }

        public LineStyle DefaultLineStyle { get; set; }
    }

    public class ZoomLevelSet
    {
        public ZoomLevelSet()
        {
            ZoomLevel01 = new ZoomLevel();
        }

        public ZoomLevel ZoomLevel01 { get; private set; }
    }

    /// <summary>A layer of features held in memory.</summary>
    public class InMemoryFeatureLayer
    {
        public InMemoryFeatureLayer()
        {
            InternalFeatures = new Collection<Feature>();
            ZoomLevelSet = new ZoomLevelSet();
        }

        public Collection<Feature> InternalFeatures { get; private set; }

        public ZoomLevelSet ZoomLevelSet { get; private set; }

        /// <summary>
        /// Open and Close do nothing in this stub; in Map Suite, a feature layer must be opened
        /// before its features are queried, or the query throws.
        /// </summary>
        public void Open()
        {
        }

        public void Close()
        {
        }

        /// <summary>The box around the vertices of the line features.</summary>
        public RectangleShape GetBoundingBox()
        {
            var vertices = InternalFeatures.Select(f => f.Shape).OfType<LineShape>().SelectMany(l => l.Vertices).ToList();
            if (vertices.Count == 0)
                return new RectangleShape(0, 0, 0, 0);
            return new RectangleShape(vertices.Min(v => v.X), vertices.Max(v => v.Y), vertices.Max(v => v.X), vertices.Min(v => v.Y));
        }
    }
}

namespace ThinkGeo.MapSuite.DesktopEdition
{
    public enum MapDoubleLeftClickMode
    {
        CenterAtWithoutAnimation
    }

    public enum MapDoubleRightClickMode
    {
        ZoomOutWithoutAnimation
    }

    public enum MapPanMode
    {
        ClickOnePoint
    }

    public enum MapMouseWheelMode
    {
        ClickToZoomOutWheelToZoomInWithoutAnimation
    }

    public enum ZoomLevelSnappingMode
    {
        Default,
        FullInOut
    }

    public enum MapFocusMode
    {
        Default
    }

    public enum MapThreadingMode
    {
        SingleThreaded
    }

    public class ExtentOverlay
    {
        public MapDoubleLeftClickMode DoubleLeftClickMode { get; set; }

        public MapDoubleRightClickMode DoubleRightClickMode { get; set; }

        public MapPanMode PanMode { get; set; }

        public MapMouseWheelMode MouseWheelMode { get; set; }
    }

    public class LayerOverlay
    {
        public LayerOverlay()
        {
            Layers = new Collection<InMemoryFeatureLayer>();
        }

        public Collection<InMemoryFeatureLayer> Layers { get; private set; }
    }

    /// <summary>A map control: draws the line features of its overlays' layers, overlay after overlay.</summary>
    public class WinformsMap : Control
    {
        public WinformsMap()
        {
            Overlays = new Collection<LayerOverlay>();
            ExtentOverlay = new ExtentOverlay();
            CurrentExtent = new RectangleShape(-180, 90, 180, -90);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public Collection<LayerOverlay> Overlays { get; private set; }

        public ExtentOverlay ExtentOverlay { get; private set; }

        public RectangleShape CurrentExtent { get; set; }

        public GeographyUnit MapUnit { get; set; }

        public ZoomLevelSnappingMode ZoomLevelSnapping { get; set; }

        public double CurrentScale { get; set; }

        public double MaximumScale { get; set; }

        public double MinimumScale { get; set; }

        public DrawingQuality DrawingQuality { get; set; }

        public MapFocusMode MapFocusMode { get; set; }

        public MapResizeMode MapResizeMode { get; set; }

        public CompositingQuality CompositingQuality { get; set; }

        public SmoothingMode SmoothingMode { get; set; }

        public TextRenderingHint TextRenderingHint { get; set; }

        public MapThreadingMode ThreadingMode { get; set; }

        /// <summary>Moves the extent so that the point is its centre, keeping its size.</summary>
        public void CenterAt(PointShape center)
        {
            RectangleShape e = CurrentExtent;
            CurrentExtent = new RectangleShape(center.X - e.Width / 2, center.Y + e.Height / 2, center.X + e.Width / 2, center.Y - e.Height / 2);
        }

        /// <summary>
        /// Draws only line features, always antialiased and with ZoomLevel01's DefaultLineStyle,
        /// and ignores SmoothingMode, DrawingQuality and the other settings; the Map Suite control
        /// renders all of a layer's features through its zoom-level styles and applies those
        /// settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RectangleShape extent = CurrentExtent;
            if (extent.Width <= 0 || extent.Height <= 0)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (InMemoryFeatureLayer layer in Overlays.SelectMany(o => o.Layers))
            {
                LineStyle style = layer.ZoomLevelSet.ZoomLevel01.DefaultLineStyle;
                if (style == null)
                    continue;
                GeoColor c = style.OuterPen.Color;
                using (var pen = new Pen(Color.FromArgb(c.Alpha, c.Red, c.Green, c.Blue), style.OuterPen.Width))
                {
                    foreach (LineShape line in layer.InternalFeatures.Select(f => f.Shape).OfType<LineShape>())
                    {
                        PointF[] points = line.Vertices.Select(v => new PointF(
                            (float)((v.X - extent.Left) / extent.Width * ClientSize.Width),
                            (float)((extent.Top - v.Y) / extent.Height * ClientSize.Height))).ToArray();
                        if (points.Length > 1)
                            e.Graphics.DrawLines(pen, points);
                    }
                }
            }
        }
    }
}
