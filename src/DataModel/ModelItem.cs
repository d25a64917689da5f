using System;
using System.Collections.Generic;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// An item of the model with an Id and a Name. It tells its owner of each property set, and of
    /// each change inside a list it holds.
    /// </summary>
    public abstract class ModelItem : IHasId, IHasName
    {
        private string _name;

        protected ModelItem(string id, string name)
        {
            Id = id;
            _name = name ?? string.Empty;
        }

        public event EventHandler<FloodingDataChangedEventArgs> Changed;

        public string Id { get; private set; }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value, "Name"); }
        }

        /// <summary>
        /// Sets the field and tells the change; a value equal to the old one changes nothing.
        /// </summary>
        protected void Set<TValue>(ref TValue field, TValue value, string property)
        {
            if (EqualityComparer<TValue>.Default.Equals(field, value))
                return;
            field = value;
            OnChanged(new FloodingDataChangedEventArgs(FloodingDataChangedAction.PropertyChanged, property));
        }

        /// <summary>
        /// Passes each change of a list this item holds on as a change of the property.
        /// </summary>
        protected void Hold<T>(ISimpleList<T> list, string property)
        {
            list.ListDataChanged += (sender, e) => OnChanged(
                new FloodingDataChangedEventArgs(FloodingDataChangedAction.PropertyChanged, property, new AffectedInstanceInfo(list, e)));
        }

        protected void OnChanged(FloodingDataChangedEventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }
    }
}
