namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// What a change notice tells. Each editor names the same kind of change its own way, so the
    /// names of one kind share one value.
    /// </summary>
    public enum FloodingDataChangedAction
    {
        // The whole list was refilled.
        Clear = 0,
        Fill = Clear,
        Initialize = Clear,
        ListCleared = Clear,
        ListDataNew = Clear,
        Reset = Clear,

        // An item was added; the instance is the item.
        Add = 1,
        AddObject = Add,
        InstanceAdded = Add,
        ItemAdded = Add,
        ListDataAdd = Add,

        // An item was removed; the instance is the item.
        Remove = 2,
        DeleteObject = Remove,
        InstanceRemoved = Remove,
        ItemRemoved = Remove,
        ListDataRemove = Remove,

        // An item of the list changed; the details tell what.
        Edit = 3,
        ItemChanged = Edit,
        ModifyObject = Edit,
        ListDataChange = Edit,
        NameChanged = Edit,
        PropertyWithAiSet = Edit,

        // A property was set; Name is the property.
        Change = 4,
        None = Change,
        Modify = Change,
        InstanceDataChange = Change,
        PropertySet = Change,
        PropertyChanged = Change,

        // The instance is the boxed index the item had before the move.
        MoveUp = 5,
        MoveDown = 6,
        Copy = 7,
        BeginTransaction = 8,
        EndTransaction = 9,
        Value = 10
    }
}
