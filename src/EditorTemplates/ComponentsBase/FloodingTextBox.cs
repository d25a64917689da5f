using System.ComponentModel;
using System.Windows.Forms;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    internal class FloodingTextBox : TextBox
    {
        protected ErrorProvider errorProvider;
        protected string originalValue;

        public FloodingTextBox()
        {
            errorProvider = new ErrorProvider();
            originalValue = string.Empty;
            this.TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Control's text setter/getter
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Any text set in code also becomes the value Escape reverts to.
                this.originalValue = value; // reset
            }
        }

        public void SetError(string errorMsg)
        {
            errorProvider.SetError(this, errorMsg);
        }

        public void ClearError()
        {
            errorProvider.Clear();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            // Skipped when an earlier handler already cancelled or the box is disabled, so the
            // stored value stays as it was.
            if (e.Cancel || !this.Enabled) return;

            if (this.originalValue == this.Text)
            {
                this.errorProvider.Clear();
            }
            else
            {
                this.errorProvider.Clear();
                // Accepted before any validation added elsewhere, so Escape returns to this text
                // even if that validation later reports an error.
                this.originalValue = this.Text; // set the text as valid before doing custom validatatios
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // eat CTRl-Z from this control and pass it to a parent control, so the action can be undone/redone by the global UndoRedoManager
            if (keyData == (Keys.Z | Keys.Control)) return true;

            // revert user changes to the latest valid input and clear errors if Esc key is pressed
            if (keyData == Keys.Escape)
            {
                // Goes through the Text setter, so originalValue is reassigned to the same value.
                this.Text = this.originalValue;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
