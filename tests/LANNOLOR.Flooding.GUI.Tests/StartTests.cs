/*
 * Runs the program's entry point and, at the first idle moment of its message loop, checks that
 * exactly one main window is visible and has one tabControl. It then closes that window, so Main
 * returns and the window is found disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheMainWindowAndClosesCleanly()
        {
            MainForm shown = null;
            bool hadTabs = false;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Unhooked first, so the check and the Close run only once even if more idle
                // events follow.
                Application.Idle -= idle;
                shown = Application.OpenForms.OfType<MainForm>().Single();
                hadTabs = shown.Visible && shown.Controls.Find("tabControl", true).Length == 1;
                shown.Close();
            };
            Application.Idle += idle;

            Program.Main(new string[0]);

            Assert.True(hadTabs);
            Assert.True(shown.IsDisposed);
        }
    }
}
