/*
 * Replaces a label's font with one of the same family and point size, underlined or regular, and
 * returns the same label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanriRia
{

    public class DRANODORForm
    {

        public static Label Label_Underline(Label label)
        {
            // A new Font carries only the given style, so any bold or italic on the label is
            // dropped.
            label.Font = new Font(label.Font.Name, label.Font.SizeInPoints, FontStyle.Underline);
            return label;
        }

        public static Label Label_Regular(Label label)
        {
            label.Font = new Font(label.Font.Name, label.Font.SizeInPoints, FontStyle.Regular);
            return label;
        }
    }
}
