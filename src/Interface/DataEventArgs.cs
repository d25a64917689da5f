using System;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// Event data that carries one value.
    /// </summary>
    public class DataEventArgs<T> : EventArgs
    {
        public DataEventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; private set; }
    }
}
