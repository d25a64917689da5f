using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// A triangular mesh: its nodes and its elements (three node indices each, counter-clockwise).
    /// The nodes on its boundary rings get Attribute 1, the others 0.
    /// </summary>
    public class MeshTopoData : IMeshTopoData
    {
        private readonly HashSet<int> _boundary = new HashSet<int>();

        public MeshTopoData(List<MeshNode> nodes, List<int[]> elements)
        {
            Nodes = nodes;
            Elements = elements;
            MeshDomainPeripheryNodes = new List<List<IMeshNode>>();
            // A boundary edge is one whose reverse belongs to no element; each node of the boundary
            // starts one such edge, so the edges chain into closed rings.
            var edges = new HashSet<long>(elements.SelectMany(e => Enumerable.Range(0, 3).Select(i => Key(e[i], e[(i + 1) % 3]))));
            var next = new Dictionary<int, int>();
            foreach (int[] e in elements)
                for (int i = 0; i < 3; i++)
                    if (!edges.Contains(Key(e[(i + 1) % 3], e[i])))
                        next[e[i]] = e[(i + 1) % 3];
            foreach (int start in next.Keys)
            {
                if (_boundary.Contains(start))
                    continue;
                var ring = new List<IMeshNode>();
                for (int node = start; _boundary.Add(node); node = next[node])
                    ring.Add(nodes[node]);
                MeshDomainPeripheryNodes.Add(ring);
            }
            foreach (int node in _boundary)
                nodes[node].Attribute = 1;
        }

        public List<MeshNode> Nodes { get; private set; }

        public List<int[]> Elements { get; private set; }

        public bool IsEmpty
        {
            get { return Elements.Count == 0; }
        }

        public List<List<IMeshNode>> MeshDomainPeripheryNodes { get; private set; }

        /// <summary>Each node off the boundary moves to the mean of its neighbours' places, all at once, iterations times.</summary>
        public void Smooth(int iterations)
        {
            var neighbours = Nodes.Select(n => new HashSet<int>()).ToList();
            foreach (int[] e in Elements)
                for (int i = 0; i < 3; i++)
                {
                    neighbours[e[i]].Add(e[(i + 1) % 3]);
                    neighbours[e[(i + 1) % 3]].Add(e[i]);
                }
            for (int iteration = 0; iteration < iterations; iteration++)
            {
                var moved = Enumerable.Range(0, Nodes.Count)
                    .Where(i => !_boundary.Contains(i) && neighbours[i].Count > 0)
                    .Select(i => new { i, x = neighbours[i].Average(n => Nodes[n].X), y = neighbours[i].Average(n => Nodes[n].Y) })
                    .ToList();
                foreach (var m in moved)
                {
                    Nodes[m.i].X = m.x;
                    Nodes[m.i].Y = m.y;
                }
            }
        }

        /// <summary>
        /// Writes the mesh as text, whatever the storage mode: a line with the node count and the
        /// projection, one line "id x y z code" per node (z is 0: the mesh has no elevations yet),
        /// a line with the element count and one line "id node1 node2 node3" per element (ids from 1).
        /// </summary>
        public void ExportToMesh(string filePath, string mapProj, int storageMode)
        {
            string folder = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            CultureInfo inv = CultureInfo.InvariantCulture;
            using (var writer = new StreamWriter(filePath))
            {
                writer.WriteLine(string.Format(inv, "{0} {1}", Nodes.Count, mapProj));
                for (int i = 0; i < Nodes.Count; i++)
                    writer.WriteLine(string.Format(inv, "{0} {1:R} {2:R} 0 {3}", i + 1, Nodes[i].X, Nodes[i].Y, Nodes[i].Attribute));
                writer.WriteLine(Elements.Count.ToString(inv));
                for (int i = 0; i < Elements.Count; i++)
                    writer.WriteLine(string.Format(inv, "{0} {1} {2} {3}", i + 1, Elements[i][0] + 1, Elements[i][1] + 1, Elements[i][2] + 1));
            }
        }

        private static long Key(int from, int to)
        {
            return ((long)from << 32) | (uint)to;
        }
    }

    public class MeshNode : IMeshNode
    {
        public MeshNode(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public int Attribute { get; set; }
    }
}
