using System;
using System.Collections.Generic;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The list behind an editor's grid. Row i is item i.
    /// </summary>
    public interface IEditorData<T>
    {
        event EventHandler<FloodingDataChangedEventArgs> ListDataChanged;

        int Count { get; }

        T this[int index] { get; }

        T this[string id] { get; }

        /// <summary>-1 when no item has the id.</summary>
        int GetIndexOf(string id);

        List<int> GetIndicesOf(List<string> ids);

        bool Contains(string id);

        /// <summary>Creates an item without adding it; a null or empty id gets a fresh one.</summary>
        T CreateItemObj(string newId);

        void Add(T item);

        void Remove(string id);

        void MoveUp(int index);

        void MoveDown(int index);

        bool IsUniqueName(string name);

        void PushTransactionEndNotification(string info);
    }

    public interface ISimpleList<T> : IEditorData<T>, IEnumerable<T>
    {
        /// <summary>Creates an item with a fresh Id and a unique Name, and appends it.</summary>
        T AddNew();

        void Remove(T item);

        void Clear();
    }

    /// <summary>
    /// A list that keeps validation messages by row id, then field name.
    /// </summary>
    public interface IValidatable
    {
        void ValidateData();

        Dictionary<string, Dictionary<string, string>> ValidationErrors { get; }
    }
}
