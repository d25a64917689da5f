/*
 * Checks, without any window, the model classes that the Domain tab rests on: GridDefinition's
 * point counts, validity, bathymetry files and change events; MeshGenerator on outlines with local
 * polygons; and MeshTopoData's periphery, smoothing and export. Small helpers build grid and mesh
 * definitions from plain numbers and flat coordinate lists, and measure the triangles of a
 * generated mesh. A hand-built fan of four triangles gives a mesh whose nodes and rings are known
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The rules of the grid definition, the mesh generator and the mesh that the Domain tab rests on.
    /// </summary>
    public class DomainModelTests
    {
        /// <summary>
        /// The width and height set the upper-right corner, the same spacing is used on both axes,
        /// and the lambda supplies the coarse/fine flag that the definition reads.
        /// </summary>
        private static GridDefinition Grid(bool coarseFine, double width, double height, double cell, int ratio)
        {
            return new GridDefinition(() => coarseFine)
            {
                UpperRightEasting = width, UpperRightNorthing = height, CellXSpacing = cell, CellYSpacing = cell, CoarseFineCellSpacingRatio = ratio
            };
        }

        [Fact]
        public void GridPointsCoverTheExtentWithWholeCellsAndCountFinePointsInCoarseFine()
        {
            // The extent is covered by whole cells, so the point count is cells plus one: 95 / 0.1
            // = 950 cells gives 951 points, and 0.7 / 0.1 = 7 gives 8.
            var grid = Grid(false, 95, 0.7, 0.1, 3);
            Assert.Equal(new[] { 951, 8 }, new[] { grid.XPoints, grid.YPoints });

            grid.CellXSpacing = grid.CellYSpacing = 10;
            // With spacing 10, 95 needs 10 cells and 11 points, while 0.7 needs 1 cell and 2
            // points. In coarse/fine mode with ratio 3 the fine points are counted: 30 + 1 = 31
            // and 3 + 1 = 4.
            Assert.Equal(new[] { 11, 2 }, new[] { grid.XPoints, grid.YPoints });
            Assert.Equal(new[] { 31, 4 }, new[] { Grid(true, 95, 0.7, 10, 3).XPoints, Grid(true, 95, 0.7, 10, 3).YPoints });
        }

        [Fact]
        public void AnImpossibleGridMakesNoGridAndWritesNoFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "g.dfs2");
            // The three grids have zero spacing, a negative width, and a zero ratio with
            // coarse/fine on. For each one, nothing may be made and no file may appear.
            foreach (GridDefinition grid in new[] { Grid(false, 100, 50, 0, 2), Grid(false, -1, 50, 10, 2), Grid(true, 100, 50, 10, 0) })
            {
                Assert.False(grid.IsGridValid);
                Assert.Null(grid.MakeGrid(grid.CoarseFineCellSpacingRatio == 0));
                grid.CreateM21Bathymetry(path, new float[0], grid.CoarseFineCellSpacingRatio == 0 ? path + ".fine" : null, null);
                Assert.False(File.Exists(path));
            }
            // A zero ratio is accepted when coarse/fine is off.
            Assert.NotNull(Grid(false, 100, 50, 10, 0).MakeGrid(false));
        }

        [Fact]
        public void ValuesThatFitTheGridAreWrittenOthersGiveZeros()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Two by one coarse cells take exactly the two coarse values, which appear as the
            // fourth line of the file after three header lines. The fine grid is twice as fine, so
            // it needs 4 by 2 values; the two supplied do not fit, and zeros are written instead.
            var grid = Grid(true, 20, 10, 10, 2);
            grid.CreateM21Bathymetry(Path.Combine(folder, "c.dfs2"), new float[] { 1.5f, -2 }, Path.Combine(folder, "f.dfs2"), new float[] { 1, 2 });

            Assert.Equal("1.5 -2", File.ReadAllLines(Path.Combine(folder, "c.dfs2"))[3]);
            Assert.Equal(new[] { "0 0 0 0", "0 0 0 0" }, File.ReadAllLines(Path.Combine(folder, "f.dfs2")).Skip(3));
            // The folder did not exist beforehand, so CreateM21Bathymetry created it.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void IndentAndTransactionsAreToldUnderTheNamesTheEditorReads()
        {
            // Setting Indent is reported under the name "TopographIndentation", and setting the
            // same value twice is reported only once. A transaction end is reported under the name
            // it is given.
            var grid = Grid(false, 1, 1, 1, 1);
            var names = new List<string>();
            grid.GridDefinitionChanged += (sender, e) => names.Add(e.Name);

            grid.Indent = 2;
            grid.Indent = 2;
            grid.PushTransactionEndNotification("Transaction");

            Assert.Equal(new[] { "TopographIndentation", "Transaction" }, names);
        }

        /// <summary>
        /// The outline is given as x, y pairs in order and becomes the arc points; maxArea is the
        /// global maximum element area.
        /// </summary>
        private static MeshDefinition Definition(double maxArea, params double[] outline)
        {
            var definition = new MeshDefinition();
            definition.TriangulationParems.MaximumElemArea = maxArea;
            for (int i = 0; i < outline.Length; i += 2)
                Add(definition.ArcPoints, outline[i], outline[i + 1]);
            return definition;
        }

        private static void Add(ISimpleList<ILocation2D> points, double x, double y)
        {
            ILocation2D point = points.AddNew();
            point.X = x;
            point.Y = y;
        }

        /// <summary>
        /// Builds a square polygon with its corners running anticlockwise from (x, y), using its
        /// own mesh type and local maximum area.
        /// </summary>
        private static IPolygonIdentifier Square(MeshDefinition definition, int meshType, double x, double y, double size, double localArea)
        {
            IPolygonIdentifier polygon = definition.PolygonIdentifiers.AddNew();
            polygon.UseLocalSetting = true;
            polygon.MeshType = meshType;
            polygon.LocalMaximumArea = localArea;
            foreach (var corner in new[] { new[] { x, y }, new[] { x + size, y }, new[] { x + size, y + size }, new[] { x, y + size } })
                Add(polygon.Points, corner[0], corner[1]);
            return polygon;
        }

        private static double Area(MeshTopoData mesh, int[] e)
        {
            IMeshNode a = mesh.Nodes[e[0]], b = mesh.Nodes[e[1]], c = mesh.Nodes[e[2]];
            // Half the cross product gives a signed area, positive only for anticlockwise
            // triangles, so the range checks below also check orientation.
            return ((b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X)) / 2;
        }

        private static double[] Centre(MeshTopoData mesh, int[] e)
        {
            return new[] { e.Average(n => mesh.Nodes[n].X), e.Average(n => mesh.Nodes[n].Y) };
        }

        [Fact]
        public void MeshFillsAConcaveOutlineWithConformingTrianglesWithinTheirAreas()
        {
            // An L shape given clockwise, with a closing point and a straight point.
            MeshDefinition definition = Definition(20, 0, 0, 0, 100, 60, 100, 60, 60, 100, 60, 100, 30, 100, 0, 0, 0);
            Square(definition, 0, 10, 10, 20, 2);
            // This square has its local setting switched off, and the area sum below shows that it
            // cuts nothing out of the mesh.
            Square(definition, 1, 70, 10, 20, 0).UseLocalSetting = false;
            var generator = new MeshGenerator();

            var mesh = (MeshTopoData)generator.GenerateMesh(definition);

            Assert.Equal(new[] { mesh.Nodes.Count, mesh.Elements.Count }, new[] { generator.GetNumberOfPointsDynamic(), generator.GetNumberOfElementsDynamic() });
            Assert.All(mesh.Elements, e => Assert.InRange(Area(mesh, e), 1e-9, 20));
            Assert.Equal(100 * 60 + 60 * 40, mesh.Elements.Sum(e => Area(mesh, e)), 6);
            // Triangles whose centres lie inside the first square (10..30) must keep to its local
            // maximum area of 2.
            Assert.All(mesh.Elements.Where(e => Centre(mesh, e).All(v => v > 10 && v < 30)), e => Assert.True(Area(mesh, e) <= 2));
            // Conforming: every edge inside has a triangle on each side, so the boundary is the outline alone.
            var edges = mesh.Elements.SelectMany(e => Enumerable.Range(0, 3).Select(i => Tuple.Create(e[i], e[(i + 1) % 3]))).ToList();
            var all = new HashSet<Tuple<int, int>>(edges);
            // Edges are directed. An inner edge occurs once in each direction, so the edges
            // without a reverse form the boundary, and their total length must equal the outline's
            // 400.
            var boundary = edges.Where(edge => !all.Contains(Tuple.Create(edge.Item2, edge.Item1))).ToList();
            Assert.Equal(400, boundary.Sum(edge => Math.Sqrt(Math.Pow(mesh.Nodes[edge.Item1].X - mesh.Nodes[edge.Item2].X, 2) + Math.Pow(mesh.Nodes[edge.Item1].Y - mesh.Nodes[edge.Item2].Y, 2))), 6);
        }

        [Fact]
        public void ExcludedPolygonsAreLeftOutAndTheNodeCapHolds()
        {
            MeshDefinition definition = Definition(10, 0, 0, 100, 0, 100, 100, 0, 100);
            // A type-1 square with its local setting on is cut out as a hole, so the periphery has
            // two rings: the outer square and the hole.
            Square(definition, 1, 40, 40, 20, 0);
            var mesh = (MeshTopoData)new MeshGenerator().GenerateMesh(definition);
            Assert.DoesNotContain(mesh.Elements, e => Centre(mesh, e).All(v => v > 40 && v < 60));
            Assert.Equal(2, mesh.MeshDomainPeripheryNodes.Count);

            definition = Definition(10, 0, 0, 100, 0, 100, 100, 0, 100);
            // With a cap of 50 nodes, exactly 50 nodes are made. A cap of 3 and an outline whose
            // three points lie on one line both give no mesh.
            definition.TriangulationParems.MaxNumNodes = 50;
            Assert.Equal(50, ((MeshTopoData)new MeshGenerator().GenerateMesh(definition)).Nodes.Count);
            definition.TriangulationParems.MaxNumNodes = 3;
            Assert.Null(new MeshGenerator().GenerateMesh(definition));
            Assert.Null(new MeshGenerator().GenerateMesh(Definition(10, 0, 0, 10, 0, 20, 0)));
        }

        /// <summary>A square 0..2 split into four triangles around its centre node 4.</summary>
        private static MeshTopoData Fan(double centreX)
        {
            // The corners are x, y pairs running anticlockwise, becoming nodes 0 to 3. Node 4 sits
            // inside at (centreX, 1.5).
            var corners = new double[] { 0, 0, 2, 0, 2, 2, 0, 2 };
            var meshNodes = Enumerable.Range(0, 4).Select(i => new MeshNode(corners[2 * i], corners[2 * i + 1])).ToList();
            meshNodes.Add(new MeshNode(centreX, 1.5));
            return new MeshTopoData(meshNodes, new List<int[]> { new[] { 0, 1, 4 }, new[] { 1, 2, 4 }, new[] { 2, 3, 4 }, new[] { 3, 0, 4 } });
        }

        [Fact]
        public void PeripheryIsTheClosedRingInOrderWithItsNodesMarked()
        {
            MeshTopoData mesh = Fan(0.5);

            List<IMeshNode> ring = mesh.MeshDomainPeripheryNodes.Single();
            int start = mesh.Nodes.IndexOf((MeshNode)ring[0]);
            // The single ring holds all four corners in cyclic order from wherever it starts.
            // Corner nodes are marked with attribute 1 and the inside node with 0.
            Assert.Equal(Enumerable.Range(0, 4).Select(i => mesh.Nodes[(start + i) % 4]), ring);
            Assert.Equal(new[] { 1, 1, 1, 1, 0 }, mesh.Nodes.Select(n => n.Attribute));
        }

        [Fact]
        public void SmoothingMovesInsideNodesToTheMeanOfTheirNeighbours()
        {
            MeshTopoData mesh = Fan(0.5);

            // One pass moves node 4 from (0.5, 1.5) to the mean of its four corner neighbours, (1,
            // 1), while the boundary nodes stay where they are.
            mesh.Smooth(1);

            Assert.Equal(new[] { 1.0, 1.0 }, new[] { mesh.Nodes[4].X, mesh.Nodes[4].Y });
            Assert.Equal(new[] { 0.0, 2, 2, 0 }, mesh.Nodes.Take(4).Select(n => n.X));
        }

        [Fact]
        public void ExportWritesNodesWithCodesAndElementsIntoANewFolder()
        {
            // The folder does not exist yet, so the export must create it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "m.mesh");

            Fan(0.5).ExportToMesh(path, "LOCAL", (int)MeshDefinionStorageMode.BinaryMode);

            // The first line is the node count and the given projection text. Each node line holds
            // a 1-based index, x, y, a zero and the boundary code. These are followed by the
            // element count and the elements' 1-based node numbers.
            Assert.Equal(new[] { "5 LOCAL", "1 0 0 0 1", "2 2 0 0 1", "3 2 2 0 1", "4 0 2 0 1", "5 0.5 1.5 0 0", "4", "1 1 2 5", "2 2 3 5", "3 3 4 5", "4 4 1 5" },
                File.ReadAllLines(path));
            Directory.Delete(Path.GetDirectoryName(path), true);
        }
    }
}
