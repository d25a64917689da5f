using System.Windows.Forms;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes
{
    /// <summary>
    /// Records one pasted value that was refused: the item id, the column, the text that was given,
    /// and the message saying why.
    /// </summary>
    public struct PasteFailureInfo
    {
        public string Muid;
        public string Column;
        public string InvalidValue;
        public string ErrorMsg;

        public PasteFailureInfo(string muid, string column, string invalidValue, string errorMsg)
        {
            Muid = muid;
            Column = column;
            InvalidValue = invalidValue;
            ErrorMsg = errorMsg;
        }
    }
}
