using System;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// A change of the model: what happened, to which property, and the instance it happened to.
    /// </summary>
    public class FloodingDataChangedEventArgs : EventArgs
    {
        public FloodingDataChangedEventArgs(FloodingDataChangedAction action, string name = null, AffectedInstanceInfo affectedInstanceInfo = null)
        {
            Action = action;
            Name = name;
            AffectedInstanceInfo = affectedInstanceInfo;
        }

        public FloodingDataChangedAction Action { get; private set; }

        public string Name { get; private set; }

        public AffectedInstanceInfo AffectedInstanceInfo { get; private set; }
    }

    /// <summary>
    /// The instance a change happened to, and the change inside it.
    /// </summary>
    public class AffectedInstanceInfo
    {
        public AffectedInstanceInfo(object instance, FloodingDataChangedEventArgs details)
        {
            Instance = instance;
            Details = details;
        }

        public object Instance { get; private set; }

        public FloodingDataChangedEventArgs Details { get; private set; }
    }
}
