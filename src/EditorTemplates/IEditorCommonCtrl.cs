namespace LANNOLOR.Flooding.GUI.EditorTemplates
{
    /// <summary>
    /// An input control bound to one field of the grid's current row.
    /// </summary>
    public interface IEditorCommonCtrl
    {
        IEditorGrid Grid { set; }

        string BindPropertyField { get; set; }
    }
}
