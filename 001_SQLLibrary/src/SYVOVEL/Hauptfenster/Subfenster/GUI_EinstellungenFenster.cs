/*
 * Settings window for the FTP connection, download behaviour and package-list sorting. The
 * constructor copies the current values from the static ti.settings fields and the INI file into
 * the controls. The OK button and key presses pass a fresh ti.settings instance and the form
 * itself to a GUI_EinstellungenFenster_Code instance. Cancel only closes the window.
 */
using System;
using System.Windows.Forms;
using GarlaBex;

namespace SYVOVEL.Hauptfenster.Subfenster
{
    /// <summary>
    /// Einstellungen-Fenster für die [FTP]-Einstellungen; OK, Enter und Escape übernimmt GUI_EinstellungenFenster_Code.
    /// </summary>
    public partial class GUI_EinstellungenFenster : IXRORA_Form_LowFix_WithBorder
    {
        /// <summary>
        /// One handler instance per window, shared by the OK click and the KeyDown handler.
        /// </summary>
        private readonly GUI_EinstellungenFenster_Code Code = new GUI_EinstellungenFenster_Code();

        public GUI_EinstellungenFenster()
        {
            InitializeComponent();
            IXRORA_Label_Title.Text = "Einstellungen";

            textBox_Server.Text = ti.settings.FTP_Server;
            textBox_Port.Text = ti.settings.FTP_Port;
            textBox_DB.Text = ti.settings.FTP_DB_Filepath;
            textBox_Test1.Text = ti.settings.TestPath1;
            textBox_Test2.Text = ti.settings.TestPath2;
            checkBox_Proxy.Checked = ti.settings.Proxy;
            // The selection only takes effect if the returned string equals one of the four
            // designer items.
            comboBox_ConTyp.SelectedItem = _02GUI.Sub.GUI_Login_Code.get_FTP_DataConnectionTypeString(ti.settings.FTP_CON_TYP);
            checkBox_LocalDL.Checked = ti.settings.local_dl;
            // Convert.ToBoolean accepts only "true" or "false" in any casing, so any other stored
            // MULTIDL text throws a FormatException inside the constructor.
            checkBox_MultiDL.Checked = Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE"));
            checkBox_AutoUpdate.Checked = ti.settings.auto_update;
            comboBox_SortierWert.SelectedItem = ti.settings.INI.IniReadValue("FTP", "SortierWert", "Softwarename");
            // Only an exact, case-sensitive "aufsteigend" selects ascending. Any other stored
            // value, such as "Aufsteigend", selects "absteigend".
            comboBox_SortierRichtung.SelectedItem = ti.settings.INI.IniReadValue("FTP", "SortierRichtung", "aufsteigend") == "aufsteigend" ? "aufsteigend" : "absteigend";
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Code.KnopfEinstellungenFensterOK(new ti.settings(), this);
        }

        private void button_Abbrechen_Click(object sender, EventArgs e)
        {
            // Closes without calling Code, so edits in the controls go nowhere.
            Close();
        }

        private void GUI_EinstellungenFenster_KeyDown(object sender, KeyEventArgs e)
        {
            // The key event travels through static ti.settings fields rather than as arguments,
            // right before the call. KeyPreview in the designer lets the form see keys even while
            // a text box has focus.
            ti.settings.sender = this;
            ti.settings.key = e;
            Code.FensterEinstellungen_KeyDown(new ti.settings(), this);
        }
    }
}
