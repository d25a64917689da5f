// Stand-in for the outside editor controls library (DevExpress.XtraEditors): a plain navigator that
// shows its visible custom buttons side by side, each captioned with its hint, and raises ButtonClick
// when one is clicked. The built-in buttons are kept only for their Visible flags.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Unlike the DevExpress navigator, which draws its visible built-in buttons and an image for
    /// each custom button, this one draws only custom buttons, as plain buttons captioned with the
    /// hint.
    /// </summary>
    public enum NavigatorButtonType
    {
        Append,
        Remove,
        Custom
    }

    /// <summary>A button of a navigator; the built-in ones are never shown here.</summary>
    public class NavigatorButtonBase
    {
        public bool Visible { get; set; }
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        /// <summary>
        /// This stub ignores index and imageIndex, while DevExpress draws the button with the image
        /// at imageIndex.
        /// </summary>
        public NavigatorCustomButton(int index, int imageIndex, bool enabled, bool visible, string hint, object tag)
        {
            Enabled = enabled;
            Visible = visible;
            Hint = hint;
            Tag = tag;
        }

        public NavigatorButtonType ButtonType
        {
            get { return NavigatorButtonType.Custom; }
        }

        public bool Enabled { get; private set; }

        public string Hint { get; private set; }

        public object Tag { get; private set; }
    }

    /// <summary>The built-in buttons of a navigator.</summary>
    public class NavigatorButtons
    {
        public readonly NavigatorButtonBase Append = new NavigatorButtonBase(), CancelEdit = new NavigatorButtonBase(),
            EndEdit = new NavigatorButtonBase(), First = new NavigatorButtonBase(), Last = new NavigatorButtonBase(),
            Next = new NavigatorButtonBase(), NextPage = new NavigatorButtonBase(), Prev = new NavigatorButtonBase(),
            PrevPage = new NavigatorButtonBase(), Remove = new NavigatorButtonBase();
    }

    public class NavigatorCustomButtons
    {
        private readonly DataNavigator _owner;

        internal NavigatorCustomButtons(DataNavigator owner)
        {
            _owner = owner;
        }

        internal readonly List<NavigatorCustomButton> Items = new List<NavigatorCustomButton>();

        public void AddRange(NavigatorCustomButton[] buttons)
        {
            Items.AddRange(buttons);
            _owner.ShowButtons();
        }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorCustomButton button)
        {
            Button = button;
        }

        public NavigatorCustomButton Button { get; private set; }

        public bool Handled { get; set; }
    }

    public class DataNavigator : Control
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Margin = Padding.Empty };

        public DataNavigator()
        {
            Buttons = new NavigatorButtons();
            CustomButtons = new NavigatorCustomButtons(this);
            Controls.Add(_panel);
        }

        public event NavigatorButtonClickEventHandler ButtonClick;

        public NavigatorButtons Buttons { get; private set; }

        public NavigatorCustomButtons CustomButtons { get; private set; }

        public string DataMember { get; set; }

        internal void ShowButtons()
        {
            // Buttons are rebuilt only when AddRange runs, so a later change of Visible is not
            // shown, unlike DevExpress, which redraws the navigator.
            _panel.Controls.Clear();
            foreach (NavigatorCustomButton button in CustomButtons.Items)
            {
                if (!button.Visible)
                    continue;
                var shown = new Button { Text = button.Hint, Enabled = button.Enabled, Width = 24, Height = 22, Margin = new Padding(1), Tag = button };
                shown.Click += (sender, e) =>
                {
                    if (ButtonClick != null)
                        ButtonClick(this, new NavigatorButtonClickEventArgs((NavigatorCustomButton)((Button)sender).Tag));
                };
                _panel.Controls.Add(shown);
            }
        }
    }
}
