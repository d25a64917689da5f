/*
 * A named point with an Id and settable X and Y coordinates.
 */
namespace LANNOLOR.Flooding.Interface.DataModule
{
    public interface ILocation2D : IHasId, IHasName
    {
        double X { get; set; }

        double Y { get; set; }
    }
}
