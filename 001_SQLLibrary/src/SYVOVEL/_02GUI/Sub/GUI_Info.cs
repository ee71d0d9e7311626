/*
 * Builds a fixed-size info dialog in code, with no designer file. It shows a bold title label, a
 * label with the name and version of four libraries (each read from that library's own
 * AssemblyGet), and a single OK button. Because the OK button is both AcceptButton and
 * CancelButton, Enter and Escape both end the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarlaBex;

namespace SYVOVEL._02GUI.Sub
{
    /// <summary>
    /// Info-Fenster: Programmtitel mit Version und die Versionen der vier Bibliotheken.
    /// </summary>
    public class GUI_Info : IXRORA_Form_LowFix_WithBorder
    {
        public GUI_Info()
        {
            Text = "Info";
            IXRORA_Label_Title.Text = "Info";
            // The 380 by 210 client area leaves room for the OK button at (280, 170).
            ClientSize = new Size(380, 210);
            ShowInTaskbar = false;

            Label label_Titel = new IXRORA_Label10_Bold_BlueWhite();
            label_Titel.Name = "label_Titel";
            label_Titel.Text = ti.Const.title;
            label_Titel.AutoSize = true;
            label_Titel.Location = new Point(20, 50);
            Controls.Add(label_Titel);

            Label label_Bibliotheken = new IXRORA_Label9_BlueWhite();
            label_Bibliotheken.Name = "label_Bibliotheken";
            // Each library gives one line of the form "Name Version", and the lines are joined
            // with Environment.NewLine; AutoSize lets the label grow to the header plus four
            // lines.
            label_Bibliotheken.Text = "Bibliotheken:" + Environment.NewLine
                + SQL_Library.AssemblyGet.Name() + " " + SQL_Library.AssemblyGet.Version() + Environment.NewLine
                + LanriRia.AssemblyGet.Name() + " " + LanriRia.AssemblyGet.Version() + Environment.NewLine
                + GarlaBex.AssemblyGet.Name() + " " + GarlaBex.AssemblyGet.Version() + Environment.NewLine
                + MibeNor.AssemblyGet.Name() + " " + MibeNor.AssemblyGet.Version();
            label_Bibliotheken.AutoSize = true;
            label_Bibliotheken.Location = new Point(20, 80);
            Controls.Add(label_Bibliotheken);

            IXRORA_Button_disabled_grey button_OK = new IXRORA_Button_disabled_grey();
            button_OK.Name = "button_OK";
            button_OK.Text = "OK";
            // When the dialog is shown with ShowDialog, a button with a DialogResult closes it
            // without a Click handler.
            button_OK.DialogResult = DialogResult.OK;
            button_OK.Location = new Point(280, 170);
            Controls.Add(button_OK);
            AcceptButton = button_OK;
            CancelButton = button_OK;
        }
    }
}
