/*
 * A point with X and Y whose setters go through Set, and a factory for the lists of points that
 * boundaries, polygons and the mesh outline use.
 */
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    public class Location2D : ModelItem, ILocation2D
    {
        private double _x;
        private double _y;

        public Location2D(string id, string name) : base(id, name)
        {
        }

        public double X
        {
            get { return _x; }
            set { Set(ref _x, value, "X"); }
        }

        public double Y
        {
            get { return _y; }
            set { Set(ref _y, value, "Y"); }
        }

        /// <summary>A list of locations named "Location 1", "Location 2", ...</summary>
        public static SimpleList<ILocation2D> NewList()
        {
            // Each new point gets the id and name that the list supplies.
            return new SimpleList<ILocation2D>("Location ", (id, name) => new Location2D(id, name));
        }
    }
}
