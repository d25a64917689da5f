/*
 * Shows 2D locations in an editor grid. It registers four columns (Id, Name, X and Y), hands back
 * each item's values in that same order, and writes edited values back by field name. Only Name, X
 * and Y can be written.
 */
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.Utility
{
    public class LocationGridDataProvider : EditorDataProvider<ILocation2D>
    {
        public LocationGridDataProvider(IFloodingDataContainer floodingData, IEditorData<ILocation2D> data)
            : base(floodingData, data)
        {
        }

        protected override void InitFieldInfos()
        {
            // Clearing first means a repeated call starts from an empty set instead of adding to
            // earlier entries.
            FieldInfos.Clear();
            FieldInfos.Add("Id", new FieldInfo("Id", typeof(string)));
            FieldInfos.Add("Name", new FieldInfo("Name", typeof(string)));
            FieldInfos.Add("X", new FieldInfo("X", "X", typeof(double), false, false));
            FieldInfos.Add("Y", new FieldInfo("Y", "Y", typeof(double), false, false));
        }

        public override object[] GetRawValues(ILocation2D item)
        {
            return new object[] {
                item.Id,
                item.Name,
                item.X, 
                item.Y
            };
        }

        public override bool SetRawValue(ILocation2D item, string field, object newValue)
        {
            switch (field)
            {
                case "Name":
                    item.Name = (string)newValue;
                    break;
                case "X":
                    // The cast unboxes, so newValue must already be a boxed double; a boxed int or
                    // a string throws InvalidCastException.
                    item.X = (double)newValue;
                    break;
                case "Y":
                    item.Y = (double)newValue;
                    break;
                // Id and any unknown field name land here, and false reports that nothing was
                // written.
                default:
                    return false;
            }
            return true;
        }
    }
}
