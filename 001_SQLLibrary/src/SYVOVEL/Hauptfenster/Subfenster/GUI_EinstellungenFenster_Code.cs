using System.Windows.Forms;

namespace SYVOVEL.Hauptfenster.Subfenster
{
    class GUI_EinstellungenFenster_Code
    {
        // Keydown-Taste-Event im Einstellungen-Fenster
        public void FensterEinstellungen_KeyDown(ti.settings sets, Form parentGUI)
        {
        }

        // OK-Knopf im Einstellungen-Fenster
        public void KnopfEinstellungenFensterOK(ti.settings sets, Form parentGUI)
        {
        }
    }
}
