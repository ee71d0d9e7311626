/*
 * DataGridView whose constructor sets the IXRORA fonts and colors: themed column headers, a
 * borderless window-colored background and a steel blue selection with white text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarlaBex
{
    /// <summary>
    /// DataGridView in den IXRORA-Farben und -Schriften: Kopfzeile in Main mit weißer Schrift,
    /// Auswahl in hellem Stahlblau.
    /// </summary>
    public class IXRORA_DataGridView : DataGridView
    {
        public IXRORA_DataGridView()
        {
            Font = IXRORA.Fonts.Set.Main09;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            GridColor = IXRORA.Colors.Default.Grey.dark;
            // Without this the grid draws its headers in the system visual style and ignores the
            // header back and fore colors set below.
            EnableHeadersVisualStyles = false;
            ColumnHeadersDefaultCellStyle.BackColor = IXRORA.Colors.Set.Main;
            ColumnHeadersDefaultCellStyle.ForeColor = IXRORA.Colors.Set.Label_Fore_White;
            ColumnHeadersDefaultCellStyle.Font = IXRORA.Fonts.Set.Label09_Bold;
            DefaultCellStyle.SelectionBackColor = IXRORA.Colors.Default.bluesteel_light;
            DefaultCellStyle.SelectionForeColor = IXRORA.Colors.Set.Label_Fore_White;
        }
    }
}
