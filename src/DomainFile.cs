using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI
{
    /// <summary>
    /// The host's stand-in for the map data the domain editor needs: the program's optional domain
    /// file, plain text of sections, each a keyword line followed by "x y" lines:
    /// "outline" gives the mesh outline, "polygon NAME" adds a local polygon, and "topography"
    /// and "pipes" are the data sets whose extent "Apply" writes into the grid corners.
    /// </summary>
    public class DomainFile
    {
        private static readonly string[] DataSetNames = { "topography", "pipes" };

        // The points of each data set, by the code ApplyGridExtent asks for (1, 2).
        private readonly Dictionary<int, List<double[]>> _dataSets = new Dictionary<int, List<double[]>>();

        /// <summary>Reads the file into the mesh definition and keeps its data sets; a null path reads nothing.</summary>
        public DomainFile(string path, IMeshDefinition mesh)
        {
            if (path == null)
                return;
            // Points before the first section belong to none.
            Action<double, double> add = (px, py) => { };
            foreach (string line in File.ReadAllLines(path))
            {
                string[] words = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                double x, y;
                if (words.Length == 0)
                    continue;
                if (words.Length == 2 && double.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    add(x, y);
                else if (words[0] == "outline")
                    add = (px, py) => AddPoint(mesh.ArcPoints, px, py);
                else if (words[0] == "polygon")
                {
                    IPolygonIdentifier polygon = mesh.PolygonIdentifiers.CreateItemObj(null);
                    polygon.Name = words.Length > 1 ? words[1].Trim() : polygon.Name;
                    mesh.PolygonIdentifiers.Add(polygon);
                    add = (px, py) => AddPoint(polygon.Points, px, py);
                }
                else
                {
                    var points = new List<double[]>();
                    _dataSets[Array.IndexOf(DataSetNames, words[0]) + 1] = points;
                    add = (px, py) => points.Add(new[] { px, py });
                }
            }
        }

        /// <summary>Writes the bounding box of data set 1 or 2 into the grid corners; an empty set changes nothing.</summary>
        public void ApplyExtent(int dataSet, IGridDefinition grid)
        {
            List<double[]> points;
            if (!_dataSets.TryGetValue(dataSet, out points) || points.Count == 0)
                return;
            grid.Easting = points.Min(p => p[0]);
            grid.Northing = points.Min(p => p[1]);
            grid.UpperRightEasting = points.Max(p => p[0]);
            grid.UpperRightNorthing = points.Max(p => p[1]);
        }

        private static void AddPoint(ISimpleList<ILocation2D> list, double x, double y)
        {
            ILocation2D point = list.AddNew();
            point.X = x;
            point.Y = y;
        }
    }
}
