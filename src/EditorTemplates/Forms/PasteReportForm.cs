/*
 * Builds a fixed-size dialog in code: a details list with one row for each rejected pasted value,
 * and an OK button docked below it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.Forms
{
    /// <summary>
    /// Lists the pasted values that were rejected: row, column, value and the reason.
    /// </summary>
    public class PasteReportForm : Form
    {
        private readonly ListView listView;

        public PasteReportForm(List<PasteFailureInfo> failures)
        {
            Text = "Paste report";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(560, 260);

            listView = new ListView { Name = "listView", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            listView.Columns.Add("Row", 100);
            listView.Columns.Add("Column", 100);
            listView.Columns.Add("Value", 100);
            listView.Columns.Add("Message", 250);
            foreach (var failure in failures)
            {
                // The item's cells follow the column headers in order, with the failure's Muid
                // under "Row".
                listView.Items.Add(new ListViewItem(new[] { failure.Muid, failure.Column, failure.InvalidValue, failure.ErrorMsg }));
            }

            var btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = btnOK;
            // The single button is both the accept and the cancel button, so Enter and Escape both
            // close the form with OK.
            CancelButton = btnOK;
            Controls.Add(listView);
            // Docking lays out the controls from the last added to the first, so the button takes
            // the bottom strip and the list fills the rest.
            Controls.Add(btnOK);
        }
    }
}
