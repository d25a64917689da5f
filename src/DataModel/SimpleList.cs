using System;
using System.Collections;
using System.Collections.Generic;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// A list of model items in order; grid row i is item i. Every change is told through
    /// ListDataChanged with the list as sender, and a change inside an item as an item change whose
    /// details are the item's own notice.
    /// </summary>
    public class SimpleList<T> : ISimpleList<T> where T : class, IHasId
    {
        private readonly List<T> _items = new List<T>();
        private readonly string _namePrefix;
        private readonly Func<string, string, T> _create;

        /// <param name="namePrefix">New items are named the prefix and a number; null gives no name.</param>
        /// <param name="create">Makes an item from an Id and a Name.</param>
        public SimpleList(string namePrefix, Func<string, string, T> create)
        {
            _namePrefix = namePrefix;
            _create = create;
        }

        public event EventHandler<FloodingDataChangedEventArgs> ListDataChanged;

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
        }

        public T this[string id]
        {
            get { return _items.Find(item => item.Id == id); }
        }

        public int GetIndexOf(string id)
        {
            return _items.FindIndex(item => item.Id == id);
        }

        public List<int> GetIndicesOf(List<string> ids)
        {
            return ids.ConvertAll(GetIndexOf);
        }

        public bool Contains(string id)
        {
            return GetIndexOf(id) >= 0;
        }

        public T CreateItemObj(string newId)
        {
            return _create(string.IsNullOrEmpty(newId) ? Guid.NewGuid().ToString() : newId, NewName());
        }

        public T AddNew()
        {
            T item = CreateItemObj(null);
            Add(item);
            return item;
        }

        public void Add(T item)
        {
            _items.Add(item);
            var modelItem = item as ModelItem;
            if (modelItem != null)
                modelItem.Changed += OnItemChanged;
            Raise(FloodingDataChangedAction.Add, item);
        }

        public void Remove(string id)
        {
            T item = this[id];
            if (item != null)
                Remove(item);
        }

        public void Remove(T item)
        {
            if (!_items.Remove(item))
                return;
            var modelItem = item as ModelItem;
            if (modelItem != null)
                modelItem.Changed -= OnItemChanged;
            Raise(FloodingDataChangedAction.Remove, item);
        }

        public void Clear()
        {
            foreach (T item in _items)
            {
                var modelItem = item as ModelItem;
                if (modelItem != null)
                    modelItem.Changed -= OnItemChanged;
            }
            _items.Clear();
            Raise(FloodingDataChangedAction.Clear, this);
        }

        /// <summary>Swaps item index with the one above; nothing happens at the top.</summary>
        public void MoveUp(int index)
        {
            if (index <= 0 || index >= _items.Count)
                return;
            Swap(index, index - 1);
            Raise(FloodingDataChangedAction.MoveUp, index);
        }

        /// <summary>Swaps item index with the one below; nothing happens at the bottom.</summary>
        public void MoveDown(int index)
        {
            if (index < 0 || index >= _items.Count - 1)
                return;
            Swap(index, index + 1);
            Raise(FloodingDataChangedAction.MoveDown, index);
        }

        public bool IsUniqueName(string name)
        {
            return !_items.Exists(item => item is IHasName && ((IHasName)item).Name == name);
        }

        public void PushTransactionEndNotification(string info)
        {
            Raise(FloodingDataChangedAction.EndTransaction, info);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private string NewName()
        {
            if (_namePrefix == null)
                return null;
            int number = _items.Count + 1;
            while (!IsUniqueName(_namePrefix + number))
                number++;
            return _namePrefix + number;
        }

        private void Swap(int a, int b)
        {
            T item = _items[a];
            _items[a] = _items[b];
            _items[b] = item;
        }

        private void OnItemChanged(object sender, FloodingDataChangedEventArgs e)
        {
            Raise(FloodingDataChangedAction.ItemChanged, sender, e);
        }

        /// <summary>
        /// Details are never null: without an inner notice they repeat the action.
        /// </summary>
        private void Raise(FloodingDataChangedAction action, object instance, FloodingDataChangedEventArgs details = null)
        {
            if (ListDataChanged != null)
                ListDataChanged(this, new FloodingDataChangedEventArgs(action, null,
                    new AffectedInstanceInfo(instance, details ?? new FloodingDataChangedEventArgs(action))));
        }
    }
}
