using System;
using System.Drawing;
using System.Windows.Forms;
using GarlaBex;

namespace SYVOVEL
{
    /// <summary>
    /// Meldungsfenster im IXRORA-Rahmen: Show(Text, Titel, Knöpfe[, Symbol]) zeigt es modal und gibt
    /// den gedrückten Knopf als DialogResult zurück.
    /// </summary>
    public class IXRORA_msgbox
    {
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // The using block disposes the form and all added controls after ShowDialog returns;
            // the returned DialogResult is a plain value.
            using (IXRORA_Form_LowFix_WithBorder form = new IXRORA_Form_LowFix_WithBorder())
            {
                form.Text = caption;
                form.IXRORA_Label_Title.Text = caption;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowInTaskbar = false;
                // Top padding is zero because the height at 345 adds BorderTop for the frame's
                // title area.
                form.Padding = new Padding(form.BorderView, 0, form.BorderView, form.BorderView);

                TableLayoutPanel inhalt = new TableLayoutPanel();
                inhalt.AutoSize = true;
                inhalt.Dock = DockStyle.Fill;
                inhalt.ColumnCount = 2;
                inhalt.Padding = new Padding(10);

                Icon symbol = Symbol(icon);
                // Only Error, Question and Information yield a picture. For any other kind, column
                // 0 of the first row stays empty.
                if (symbol != null)
                    inhalt.Controls.Add(new PictureBox { Image = symbol.ToBitmap(), Size = new Size(32, 32), Margin = new Padding(0, 0, 10, 0) }, 0, 0);

                Label meldung = new IXRORA_Label9();
                meldung.Name = "label_Meldung";
                meldung.Text = text;
                meldung.AutoSize = true;
                // A height of 0 means no height limit, so the auto-sized label wraps at 560 pixels
                // and grows downward.
                meldung.MaximumSize = new Size(560, 0);
                inhalt.Controls.Add(meldung, 1, 0);

                FlowLayoutPanel knoepfe = new FlowLayoutPanel();
                knoepfe.FlowDirection = FlowDirection.RightToLeft;
                knoepfe.AutoSize = true;
                knoepfe.Dock = DockStyle.Fill;
                knoepfe.Margin = new Padding(0, 12, 0, 0);
                inhalt.Controls.Add(knoepfe, 0, 1);
                inhalt.SetColumnSpan(knoepfe, 2);

                // Von rechts nach links: der letzte Knopf der Windows-Reihenfolge steht rechts
                switch (buttons)
                {
                    // Every value not listed here, including OKCancel, gets a single OK button.
                    case MessageBoxButtons.YesNo:
                        Knopf(knoepfe, "Nein", DialogResult.No);
                        Knopf(knoepfe, "Ja", DialogResult.Yes);
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        Knopf(knoepfe, "Abbrechen", DialogResult.Cancel);
                        Knopf(knoepfe, "Nein", DialogResult.No);
                        Knopf(knoepfe, "Ja", DialogResult.Yes);
                        break;
                    default:
                        Knopf(knoepfe, "OK", DialogResult.OK);
                        break;
                }
                // Enter wählt den ersten Knopf, Escape "Abbrechen" (bei nur OK: OK)
                form.AcceptButton = (IButtonControl)knoepfe.Controls[knoepfe.Controls.Count - 1];
                // Controls[0] is the first button added, which is rightmost. For YesNo that is
                // "Nein", so Escape returns No. The last index is always "Ja" or the lone OK.
                form.CancelButton = (IButtonControl)knoepfe.Controls[0];

                // Größe nach dem Inhalt, unter der Titelleiste des IXRORA-Rahmens
                Size groesse = inhalt.GetPreferredSize(Size.Empty);
                // The width is never below 300. For example, with BorderView 5, content 400 wide
                // gives 410, while content 200 wide gives 300.
                form.ClientSize = new Size(Math.Max(300, groesse.Width + 2 * form.BorderView), form.BorderTop + groesse.Height + form.BorderView);
                form.Controls.Add(inhalt);
                // Index 0 puts inhalt at the front of the z-order, ahead of the controls the frame
                // already holds.
                form.Controls.SetChildIndex(inhalt, 0);

                // A button click ends the dialog with that button's DialogResult.
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// The Name comes from the enum text, for example "button_Yes". Setting DialogResult makes
        /// the click close the modal form without a click handler.
        /// </summary>
        private static void Knopf(FlowLayoutPanel knoepfe, string text, DialogResult result)
        {
            IXRORA_Button_disabled_grey knopf = new IXRORA_Button_disabled_grey();
            knopf.Name = "button_" + result;
            knopf.Text = text;
            knopf.DialogResult = result;
            knopf.Size = new Size(100, 25);
            knoepfe.Controls.Add(knopf);
        }

        /// <summary>
        /// Maps onto the shared SystemIcons, which Show only converts to a bitmap.
        /// </summary>
        private static Icon Symbol(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
