/*
 * Handles keys and the OK button of the settings window: Enter saves exactly as OK does, and
 * Escape closes without saving. OK copies the window's fields into the static ti.settings, writes
 * them to the INI, and closes the window with DialogResult.OK.
 */
using System.Windows.Forms;

namespace SYVOVEL.Hauptfenster.Subfenster
{
    class GUI_EinstellungenFenster_Code
    {
        // Keydown-Taste-Event im Einstellungen-Fenster
        public void FensterEinstellungen_KeyDown(ti.settings sets, Form parentGUI)
        {
            // die gedrückte Taste legt das Fenster in ti.settings.key ab
            if (ti.settings.key.KeyCode == Keys.Enter)
                KnopfEinstellungenFensterOK(sets, parentGUI);
            else if (ti.settings.key.KeyCode == Keys.Escape)
                parentGUI.Close();
        }

        // OK-Knopf im Einstellungen-Fenster
        public void KnopfEinstellungenFensterOK(ti.settings sets, Form parentGUI)
        {
            // The cast needs parentGUI to be a GUI_EinstellungenFenster; any other form throws
            // InvalidCastException before any setting changes.
            GUI_EinstellungenFenster fenster = (GUI_EinstellungenFenster)parentGUI;
            ti.settings.FTP_Server = fenster.textBox_Server.Text;
            ti.settings.FTP_Port = fenster.textBox_Port.Text;
            ti.settings.FTP_DB_Filepath = fenster.textBox_DB.Text;
            ti.settings.TestPath1 = fenster.textBox_Test1.Text;
            ti.settings.TestPath2 = fenster.textBox_Test2.Text;
            ti.settings.Proxy = fenster.checkBox_Proxy.Checked;
            ti.settings.FTP_CON_TYP = _02GUI.Sub.GUI_Login_Code.get_FTP_DataConnectionType((string)fenster.comboBox_ConTyp.SelectedItem);
            ti.settings.local_dl = fenster.checkBox_LocalDL.Checked;
            ti.settings.auto_update = fenster.checkBox_AutoUpdate.Checked;
            ti.settings.multidl = fenster.checkBox_MultiDL.Checked;
            // inischreiben reads the ti.settings fields, so they must be set first; it also
            // rewrites Default_User and both passwords with the values already held, because this
            // window does not edit them.
            tools.inischreiben();
            // diese Werte liest das Programm direkt aus der INI
            ti.settings.INI.IniWriteValue("FTP", "MULTIDL", ti.settings.multidl.ToString());
            // Sort field and direction go straight into the INI and do not pass through
            // ti.settings.
            ti.settings.INI.IniWriteValue("FTP", "SortierWert", (string)fenster.comboBox_SortierWert.SelectedItem);
            ti.settings.INI.IniWriteValue("FTP", "SortierRichtung", (string)fenster.comboBox_SortierRichtung.SelectedItem);
            parentGUI.DialogResult = DialogResult.OK;
            parentGUI.Close();
        }
    }
}
