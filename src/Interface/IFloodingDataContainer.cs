using System;
using System.Collections.Generic;
using LANNOLOR.UndoRedoManager.Interface;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The model of one project.
    /// </summary>
    public interface IFloodingDataContainer
    {
        IUndoRedoManager UndoManager { get; }

        /// <summary>One of the Domain2DType constants; 4 is the flexible mesh.</summary>
        int Domain2DType { get; set; }

        event EventHandler<FloodingDataChangedEventArgs> Domain2DTypeChanged;

        IM21ParamsContainer M21Container { get; }

        IM21FMParamsContainer M21FMContainer { get; }

        IGridContainer GridContainer { get; }

        IMdfContainer MdfContainer { get; }

        /// <summary>
        /// Display names of a domain, by value. The key is the interface name plus the property
        /// name, such as "IFloodingDataContainerDomain2DType".
        /// </summary>
        SortedList<int, string> GetDomainValueStrings(string key);
    }
}
