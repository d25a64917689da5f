using System.Windows.Forms;

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    /// <summary>
    /// Base of the editors that show their inputs above their table: a split container that fills
    /// the control, upper panel over lower panel.
    /// </summary>
    public class FloodingContainerControl : UserControl
    {
        protected SplitContainer splitContainer;

        public FloodingContainerControl()
        {
            splitContainer = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            Controls.Add(splitContainer);
        }
    }
}
