// Stand-in for the outside data-file library (LANNOLOR.Generic.MikeZero.DFS). Its files are plain
// text of this stand-in's own:
//   items N                       the number of items
//   <eum item type> <name>        one line per item, item 1 first (the type is the eumItem value)
// then the data. A grid file has
//   grid <xCount> <yCount> <x0> <y0> <dx> <dy> <orientation>
//   then, item after item, yCount lines of xCount values (the first line is the lowest row);
// a time series file has one line per time step: <time> <value of item 1> <value of item 2> ...
// Numbers are written in the invariant culture. Opening a file reads its items only.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LANNOLOR.Generic.MikeZero.DFS
{
    public static class DfsFileFactory
    {
        /// <summary>Reads the items of a file; a file that doesn't start with its items is refused.</summary>
        public static IDfsFile DfsGenericOpen(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            int count;
            if (lines.Length == 0 || !lines[0].StartsWith("items ") || !int.TryParse(lines[0].Substring(6), out count) || lines.Length <= count)
                throw new InvalidDataException("Not a data file: " + fileName);
            var items = new List<IDfsDynamicItemInfo>();
            for (int i = 1; i <= count; i++)
            {
                string[] parts = lines[i].Split(new[] { ' ' }, 2);
                items.Add(new DfsItemInfo { ItemType = (eumItem)int.Parse(parts[0], CultureInfo.InvariantCulture), Name = parts.Length > 1 ? parts[1] : string.Empty, ItemNumber = i });
            }
            return new DfsFile { ItemInfo = items };
        }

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

    public interface IDfsFile
    {
        IList<IDfsDynamicItemInfo> ItemInfo { get; }
    }

    public interface IDfsDynamicItemInfo
    {
        string Name { get; }

        /// <summary>The number of the item in its file, from 1.</summary>
        int ItemNumber { get; }
    }

    internal class DfsFile : IDfsFile
    {
        public IList<IDfsDynamicItemInfo> ItemInfo { get; set; }
    }

    internal class DfsItemInfo : IDfsDynamicItemInfo
    {
        public string Name { get; set; }

        public int ItemNumber { get; set; }

        public eumItem ItemType { get; set; }
    }
}
