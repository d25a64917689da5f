using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// A discharge line of the flexible-mesh model, from its "From" point to its "To" point.
    /// </summary>
    public class Result2DFMDischarge : Result2DOutput, IResult2DFMDischarge
    {
        public Result2DFMDischarge(string id, string name) : base(id, name, Location2D.NewList())
        {
            LocationList.AddNew().Name = "From";
            LocationList.AddNew().Name = "To";
        }

        /// <summary>A list of discharge lines named "Discharge 1", "Discharge 2", ...</summary>
        public static SimpleList<IResult2DFMDischarge> NewList()
        {
            return new SimpleList<IResult2DFMDischarge>("Discharge ", (id, name) => new Result2DFMDischarge(id, name));
        }
    }
}
