/*
 * Drives the modal password dialog from a WinForms timer that fires once ShowDialog is running.
 * The timer types the text, presses either the AcceptButton or button_Close, and closes the form
 * if it is still visible so that ShowDialog returns. The tests check that a trailing switch
 * (/debug, /a, /h) is split off the password into the matching flag, and that closing without OK
 * sets no password.
 */
using System.Windows.Forms;
using MibeNor;
using Xunit;

namespace Tests.MibeNor
{
    public class Form_Password_GetTests
    {
        // answers the modal dialog from a timer: types the text, then clicks the given button
        static Form_Password_Get Antworten(string text, bool ok)
        {
            var f = new Form_Password_Get("Datenbank");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The timer is stopped first so the handler runs only once, even if a further tick
                // is queued.
                timer.Stop();
                f.TextBox_Password.Text = text;
                if (ok)
                    ((IButtonControl)f.AcceptButton).PerformClick();
                else
                    f.button_Close.PerformClick();
                if (f.Visible)
                    f.Close();
            };
            timer.Start();
            f.ShowDialog();
            timer.Dispose();
            return f;
        }

        [Theory]
        [InlineData("geheim /debug", true, false, false)]
        [InlineData("geheim /a", false, true, false)]
        [InlineData("geheim /h", false, false, true)]
        [InlineData("geheim", false, false, false)]
        public void Ok_ReadsPasswordAndSwitch(string eingabe, bool debug, bool auftrag, bool hilfe)
        {
            using (var f = Antworten(eingabe, true))
            {
                Assert.Equal("geheim", f.Password);
                Assert.Equal(debug, f.Debug);
                Assert.Equal(auftrag, f.DebugAuftrag);
                Assert.Equal(hilfe, f.MakeHelp);
            }
        }

        [Fact]
        public void ClosedWithoutOk_LeavesNoPassword()
        {
            using (var f = Antworten("geheim /debug", false))
            {
                Assert.Equal("Datenbank", f.IXRORA_Label_Title.Text);
                Assert.Null(f.Password);
                Assert.False(f.Debug);
            }
        }
    }
}
