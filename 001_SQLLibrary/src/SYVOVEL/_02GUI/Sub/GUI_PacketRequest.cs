/*
 * Collects a packet request in a form, prefilling the salutation, name, phone and email fields
 * from GUI_PacketRequest_Code.get_ini_data in the constructor. Chosen file paths are kept in
 * dateien. On Senden, get_infos copies every control into a packet_request_infos, CreatePDF builds
 * the PDF and submit_pdf sends it. Each chosen file is then uploaded under home/PaketAnfragen/ by
 * its bare file name. Success closes the form; otherwise it stays open with Senden enabled again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GarlaBex;
using SYVOVEL._03Zusatzklassen;

namespace SYVOVEL._02GUI.Sub
{
    /// <summary>
    /// Fenster für eine Paket-Anfrage: die Felder von packet_request_infos, die Kontaktfelder aus der
    /// letzten Anfrage vorbelegt. Senden erstellt das PDF und lädt es mit den gewählten Dateien nach
    /// home/PaketAnfragen/ auf den Server.
    /// </summary>
    public partial class GUI_PacketRequest : IXRORA_Form_LowFix_WithBorder
    {
        /// <summary>
        /// Starts as an empty array, not null, so get_infos and the upload loop in
        /// button_Senden_Click work when no file was chosen.
        /// </summary>
        internal string[] dateien = new string[0];

        public GUI_PacketRequest()
        {
            InitializeComponent();
            IXRORA_Label_Title.Text = "Paket-Anfrage";

            // Kontaktdaten der letzten Anfrage vorbelegen
            GUI_PacketRequest_Code.packet_request_infos infos = GUI_PacketRequest_Code.get_ini_data();
            // Only the contact fields are prefilled; customer number, software name and the other
            // fields start empty.
            comboBox_Anrede.Text = infos.sex;
            textBox_Name.Text = infos.name;
            textBox_Telnr.Text = infos.telnr;
            textBox_Email.Text = infos.email;
        }

        /// <summary>
        /// Reads the controls at the moment of the call; files refers to the same array as dateien.
        /// </summary>
        internal GUI_PacketRequest_Code.packet_request_infos get_infos()
        {
            GUI_PacketRequest_Code.packet_request_infos infos = new GUI_PacketRequest_Code.packet_request_infos();
            infos.kdnnr = textBox_Kdnnr.Text;
            infos.sex = comboBox_Anrede.Text;
            infos.name = textBox_Name.Text;
            infos.telnr = textBox_Telnr.Text;
            infos.email = textBox_Email.Text;
            infos.swname = textBox_Swname.Text;
            infos.files = dateien;
            infos.dllink = textBox_Dllink.Text;
            infos.win764 = checkBox_Win764.Checked;
            infos.win732 = checkBox_Win732.Checked;
            infos.win864 = checkBox_Win864.Checked;
            infos.win832 = checkBox_Win832.Checked;
            infos.win1064 = checkBox_Win1064.Checked;
            infos.win1032 = checkBox_Win1032.Checked;
            infos.termin = dateTimePicker_Termin.Value;
            infos.settings = textBox_Einstellungen.Text;
            infos.hints = textBox_Hinweise.Text;
            return infos;
        }

        private void button_Dateien_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Alle Dateien (*.*)|*.*";
            ofd.Multiselect = true;
            // Each click replaces the whole selection with what filechooser returns; earlier
            // choices are not kept.
            dateien = GUI_PacketRequest_Code.filechooser(ofd);
            // Shows only the file names, for example paths /a/x.pdf and /b/y.zip appear as "x.pdf,
            // y.zip".
            textBox_Dateien.Text = string.Join(", ", Array.ConvertAll(dateien, Path.GetFileName));
        }

        private void button_Senden_Click(object sender, EventArgs e)
        {
            IXRORA_msgbox msg = new IXRORA_msgbox();
            bool erfolg = false;
            // Disabled first so a second click cannot start a parallel send; Update repaints the
            // status label before the blocking work runs on the UI thread.
            button_Senden.Enabled = false;
            label_StatusFoot.Text = "Paket-Anfrage wird gesendet...";
            label_StatusFoot.Update();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                GUI_PacketRequest_Code.packet_request_infos infos = get_infos();
                GUI_PacketRequest_Code.CreatePDF(infos);
                // Because of the && in the loop, once one step fails no further file is uploaded.
                // For example, if the PDF is sent but the first file fails, erfolg becomes false
                // and the second file is skipped.
                erfolg = GUI_PacketRequest_Code.submit_pdf();
                // die gewählten Dateien neben die Anfrage legen
                foreach (string datei in infos.files)
                    erfolg = erfolg && FTP.Code.upload_file(datei, "home/PaketAnfragen/" + Path.GetFileName(datei));
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "Fehler beim Senden der Paket-Anfrage");
            }
            // Runs after both the try and the catch, so the wait cursor is always reset.
            Cursor.Current = Cursors.Default;

            if (erfolg)
            {
                label_StatusFoot.Text = "Paket-Anfrage gesendet.";
                msg.Show("Die Paket-Anfrage wurde erfolgreich gesendet.", "Paket-Anfrage", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                label_StatusFoot.Text = "Paket-Anfrage konnte nicht gesendet werden!";
                msg.Show("Die Paket-Anfrage konnte nicht gesendet werden. Bitte Verbindung und Log prüfen.", "Fehler beim Senden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Enabled again so the user can retry after checking the connection.
                button_Senden.Enabled = true;
            }
        }

        private void button_Abbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
