/*
 * xUnit tests for the GarlaBex borderless forms. They drive the forms by calling Control's
 * protected OnMouseDown, OnMouseMove and OnMouseUp through reflection instead of real input.
 * Zeigen shows a 400 by 300 form and pumps messages, and Ziehen performs a left-button drag from
 * one point by an offset. The tests check which title buttons are visible, that resizing works
 * only from the bottom-right grip, maximise and restore, moving the window by its title label, the
 * logo header layout, progress bar painting and closing.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GarlaBex;
using Xunit;

namespace Tests.GarlaBex
{
    public class IXRORA_FormTests
    {
        // gives a left mouse event to a control, as Windows Forms does
        static void Maus(Control c, string was, int x, int y)
        {
            // The method is found by name, so was must be "Down", "Move" or "Up"; x and y are
            // client coordinates of c.
            typeof(Control).GetMethod("OnMouse" + was, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        static void Ziehen(Control c, int x, int y, int dx, int dy)
        {
            Maus(c, "Down", x, y);
            Maus(c, "Move", x + dx, y + dy);
            Maus(c, "Up", x + dx, y + dy);
        }

        static T Zeigen<T>() where T : Form, new()
        {
            T f = new T();
            f.Size = new Size(400, 300);
            f.Show();
            // DoEvents processes pending messages so handles and layout exist before the
            // assertions run.
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void LowFix_HasNoMinMaxAndNoGrip()
        {
            using (var f = Zeigen<IXRORA_Form_LowFix>())
            {
                Assert.False(f.button_Min.Visible);
                Assert.False(f.button_Max.Visible);
                Assert.True(f.button_Close.Visible);
                // (395, 295) is 5 pixels inside the bottom-right corner of the 400 by 300 form; on
                // LowFix the size must not change.
                Ziehen(f, 395, 295, 50, 50);
                Assert.Equal(new Size(400, 300), f.Size);
            }
        }

        [Fact]
        public void LowSizable_ResizesFromGripOnly_MaximisesAndRestores()
        {
            using (var f = Zeigen<IXRORA_Form_LowSizable>())
            {
                Assert.True(f.button_Min.Visible);
                Assert.True(f.button_Max.Visible);
                // A drag from the middle leaves the size alone, while the same drag from the
                // corner by (50, 40) gives 450 by 340.
                Ziehen(f, 200, 200, 50, 50);
                Assert.Equal(new Size(400, 300), f.Size);
                Ziehen(f, 395, 295, 50, 40);
                Assert.Equal(new Size(450, 340), f.Size);

                Rectangle vorher = f.Bounds;
                f.button_Max.PerformClick();
                Assert.Equal(Screen.FromControl(f).WorkingArea, f.Bounds);
                // While maximised, a grip drag must leave the bounds at the working area.
                Ziehen(f, f.Width - 5, f.Height - 5, -50, -50);
                Assert.Equal(Screen.FromControl(f).WorkingArea, f.Bounds);
                // The second click must restore exactly the bounds saved before maximising.
                f.button_Max.PerformClick();
                Assert.Equal(vorher, f.Bounds);
            }
        }

        [Fact]
        public void TitleBar_MovesWindow()
        {
            using (var f = Zeigen<IXRORA_Form_LowFix>())
            {
                Point vorher = f.Location;
                // Dragging the title label by (50, 20) must move the form's Location by the same
                // offset.
                Ziehen(f.IXRORA_Label_Title, 10, 10, 50, 20);
                Assert.Equal(new Point(vorher.X + 50, vorher.Y + 20), f.Location);
            }
        }

        [Fact]
        public void High_CarriesLogoHeaderBelowTitle()
        {
            using (var f = Zeigen<IXRORA_Form_HighFix>())
            {
                Assert.Same(f.panel_IXRORA_Head, f.pictureBoxLogo.Parent);
                Assert.Equal(new Size(144, 72), f.pictureBoxLogo.Image.Size);
                Assert.Equal(f.panel_Title.Bottom, f.panel_IXRORA_Head.Top);
                Assert.False(f.button_Max.Visible);
            }
        }

        [Fact]
        public void Progressbar2_PartialRepaint_FillsByControlWidth()
        {
            using (var bar = new IXRORA_Progressbar2 { Size = new Size(204, 20), Value = 50 })
            using (var bild = new Bitmap(204, 20))
            using (Graphics g = Graphics.FromImage(bild))
            {
                // The paint rectangle covers only x 0 to 20, yet pixel 90 must be filled and pixel
                // 110 not. So the fill has to be drawn from the control's width, not from the clip
                // rectangle.
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(bar, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 20, 20)) });
                Assert.Equal(IXRORA.Colors.Default.bluesteel.ToArgb(), bild.GetPixel(90, 10).ToArgb());
                Assert.NotEqual(IXRORA.Colors.Default.bluesteel.ToArgb(), bild.GetPixel(110, 10).ToArgb());
            }
        }

        [Fact]
        public void CloseButton_ClosesWindow()
        {
            // No using block here, because closing a non-modal form disposes it and IsDisposed is
            // what the test checks.
            var f = Zeigen<IXRORA_Form_LowFix_WithBorder>();
            f.button_Close.PerformClick();
            Application.DoEvents();
            Assert.True(f.IsDisposed);
        }
    }
}
