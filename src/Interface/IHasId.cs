/*
 * Contracts for a read-only Id and a settable Name.
 */
namespace LANNOLOR.Flooding.Interface.DataModule
{
    public interface IHasId
    {
        string Id { get; }
    }

    public interface IHasName
    {
        string Name { get; set; }
    }
}
