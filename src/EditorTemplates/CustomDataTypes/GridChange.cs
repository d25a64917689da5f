/*
 * Pairs one data change action with the id of the item it affected, as a small value type.
 */
using System;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes
{
    public struct GridChange
    {
        public FloodingDataChangedAction Action;
        public string Id;

        public GridChange(FloodingDataChangedAction action, string id)
        {
            Action = action;
            Id = id;
        }
    }
}
