/*
 * Builds a borderless form, centred on screen and kept out of the taskbar, whose area is split
 * into two labels. The program name in large bold type fills the space. A 40-pixel strip along the
 * bottom holds the loading text that callers replace through set_splash_text.
 */
using System.Drawing;
using System.Windows.Forms;
using GarlaBex;

namespace SYVOVEL._02GUI.Sub
{
    /// <summary>
    /// Startbild während des Ladens: Programmname und der aktuelle Ladeschritt (set_splash_text).
    /// Es läuft noch keine Nachrichtenschleife, daher wird nach jeder Änderung sofort gezeichnet.
    /// </summary>
    public class GUI_Splash : Form
    {
        private readonly Label label_Splash_Text;

        public GUI_Splash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 160);
            BackColor = IXRORA.Colors.Set.Main;

            Label label_Name = new IXRORA_Label12();
            label_Name.Text = DranodorAssembly.Name;
            label_Name.ForeColor = Color.White;
            label_Name.Font = new Font(label_Name.Font.FontFamily, 20F, FontStyle.Bold);
            label_Name.TextAlign = ContentAlignment.MiddleCenter;
            label_Name.Dock = DockStyle.Fill;

            // Kept as a field because set_splash_text changes it later; the name label is local
            // because it never changes after construction.
            label_Splash_Text = new IXRORA_Label9();
            label_Splash_Text.Name = "label_Splash_Text";
            label_Splash_Text.ForeColor = Color.White;
            label_Splash_Text.TextAlign = ContentAlignment.MiddleCenter;
            label_Splash_Text.Dock = DockStyle.Bottom;
            label_Splash_Text.Height = 40;

            // The Fill label is added before the Bottom label. Docking is laid out from the
            // last-added control back to the first, so the strip claims its 40 pixels first and
            // the name fills the rest.
            Controls.Add(label_Name);
            Controls.Add(label_Splash_Text);
        }

        public void set_splash_text(string text)
        {
            label_Splash_Text.Text = text;
            // Mono zeichnet erst in der Nachrichtenschleife
            Application.DoEvents();
        }
    }
}
