using System;
using System.Collections.Generic;
using System.Data;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.UndoRedoManager.Interface;

namespace LANNOLOR.Flooding.GUI.EditorTemplates
{
    /// <summary>
    /// What a grid and its input controls ask of the rows they show.
    /// </summary>
    public interface IEditorDataProvider
    {
        IEditorGrid EditorGrid { set; }
        IFloodingDataContainer FloodingDataContainer { get; }
        Dictionary<string, FieldInfo> FieldInfos { get; }
        IUndoRedoManager UndoRedoManager { get; }
        Func<string, List<string>> DynDropDownList { get; }
        Dictionary<string, Dictionary<string, string>> ValidationErrors { get; }
        int Count { get; }

        event EventHandler<FloodingDataChangedEventArgs> InMemRawDataChanged;

        string GetId(int index);
        DataRow GetDataRow(int index);
        int GetIndexOf(string id);
        List<int> GetIndicesOf(List<string> ids);
        bool CellReadOnly(int index, string field);
        bool SetRowValue(string id, string field, object newValue);
        bool SetRowTextValue(string id, string field, string newValue);
        bool UITextValueValidating(string id, string field, string newValue, out string msg);
        void AddRow(ref string newId);
        void RemoveRow(string id);
        void MoveUp(int index);
        void MoveDown(int index);
        void PushTransactionEndNotification(string info);
        List<Choice> GetDomainFieldStrings(string field);
        string GetDomainNameFromValue(string field, int value);
        int GetDomainValueFromName(string field, string newValue);
    }
}
