/*
 * Wraps a List<T> and raises Changed after Add, or after an Assign that alters the content; Count,
 * the indexer, Contains and enumeration read the list directly. Assign skips both the refill and
 * the event when the new values look the same as the current ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// A list of plain values; Changed is raised after each change of the content.
    /// </summary>
    public class SimpleValueList<T> : ISimpleValueList<T>
    {
        private readonly List<T> _values = new List<T>();

        public event EventHandler Changed;

        public int Count
        {
            get { return _values.Count; }
        }

        public T this[int index]
        {
            get { return _values[index]; }
        }

        public void Add(T value)
        {
            _values.Add(value);
            OnChanged();
        }

        public bool Contains(T value)
        {
            return _values.Contains(value);
        }

        public void Assign(IList<T> values)
        {
            // The check counts the values and looks each current one up in the new list, so order
            // is ignored: assigning [2, 1] over [1, 2] returns here, keeping [1, 2] and raising
            // nothing.
            if (_values.Count == values.Count && _values.TrueForAll(values.Contains))
                return;
            _values.Clear();
            _values.AddRange(values);
            // Changed is raised only after the refill is complete, so handlers see the new
            // content.
            OnChanged();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnChanged()
        {
            // With no subscribers the event is null and nothing is raised.
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
