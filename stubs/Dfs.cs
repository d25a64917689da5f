// Stand-in for the outside data-file library (LANNOLOR.Generic.MikeZero.DFS). Its files are plain
// text of this stand-in's own:
//   items N                       the number of items
//   <eum item type> <name>        one line per item, item 1 first (the type is the eumItem value)
//   grid <xCount> <yCount> <x0> <y0> <dx> <dy> <orientation>
//   then, item after item, yCount lines of xCount values (the first line is the lowest row)
// Numbers are written in the invariant culture.
using System.Globalization;
using System.IO;
using System.Linq;

namespace LANNOLOR.Generic.MikeZero.DFS
{
    public static class DfsFileFactory
    {
        /// <summary>Writes a grid file of one item; values go row by row, x fastest.</summary>
        public static void DfsGridCreate(string fileName, string itemName, eumItem itemType, double x0, double y0,
            double dx, double dy, double orientation, int xCount, int yCount, float[] values)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            using (var writer = new StreamWriter(fileName))
            {
                writer.WriteLine("items 1");
                writer.WriteLine(string.Format(inv, "{0} {1}", (int)itemType, itemName));
                writer.WriteLine(string.Format(inv, "grid {0} {1} {2:R} {3:R} {4:R} {5:R} {6:R}", xCount, yCount, x0, y0, dx, dy, orientation));
                for (int row = 0; row < yCount; row++)
                    writer.WriteLine(string.Join(" ", values.Skip(row * xCount).Take(xCount).Select(v => v.ToString("R", inv))));
            }
        }
    }
}
