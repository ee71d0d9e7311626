using System.ComponentModel;
using System.Windows.Forms;
using GarlaBex;

namespace SYVOVEL.Hauptfenster.Subfenster
{
    partial class GUI_EinstellungenFenster
    {
        #region declarations

        private IContainer components = null;
        private IXRORA_GroupBox groupBox_Server;
        private IXRORA_GroupBox groupBox_Download;
        private IXRORA_Label9 label_Server;
        private IXRORA_Label9 label_Port;
        private IXRORA_Label9 label_DB;
        private IXRORA_Label9 label_Test1;
        private IXRORA_Label9 label_Test2;
        private IXRORA_Label9 label_ConTyp;
        private IXRORA_Label9 label_Sortierung;
        internal IXRORA_TextBox textBox_Server;
        internal IXRORA_TextBox textBox_Port;
        internal IXRORA_TextBox textBox_DB;
        internal IXRORA_TextBox textBox_Test1;
        internal IXRORA_TextBox textBox_Test2;
        internal IXRORA_CheckBox checkBox_Proxy;
        internal IXRORA_ComboBox comboBox_ConTyp;
        internal IXRORA_CheckBox checkBox_LocalDL;
        internal IXRORA_CheckBox checkBox_MultiDL;
        internal IXRORA_CheckBox checkBox_AutoUpdate;
        internal IXRORA_ComboBox comboBox_SortierWert;
        internal IXRORA_ComboBox comboBox_SortierRichtung;
        private IXRORA_Button_disabled_grey button_OK;
        private IXRORA_Button_disabled_grey button_Abbrechen;

        #endregion

        /// <summary>
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Server = new GarlaBex.IXRORA_GroupBox();
            this.groupBox_Download = new GarlaBex.IXRORA_GroupBox();
            this.label_Server = new GarlaBex.IXRORA_Label9();
            this.label_Port = new GarlaBex.IXRORA_Label9();
            this.label_DB = new GarlaBex.IXRORA_Label9();
            this.label_Test1 = new GarlaBex.IXRORA_Label9();
            this.label_Test2 = new GarlaBex.IXRORA_Label9();
            this.label_ConTyp = new GarlaBex.IXRORA_Label9();
            this.label_Sortierung = new GarlaBex.IXRORA_Label9();
            this.textBox_Server = new GarlaBex.IXRORA_TextBox();
            this.textBox_Port = new GarlaBex.IXRORA_TextBox();
            this.textBox_DB = new GarlaBex.IXRORA_TextBox();
            this.textBox_Test1 = new GarlaBex.IXRORA_TextBox();
            this.textBox_Test2 = new GarlaBex.IXRORA_TextBox();
            this.checkBox_Proxy = new GarlaBex.IXRORA_CheckBox();
            this.comboBox_ConTyp = new GarlaBex.IXRORA_ComboBox();
            this.checkBox_LocalDL = new GarlaBex.IXRORA_CheckBox();
            this.checkBox_MultiDL = new GarlaBex.IXRORA_CheckBox();
            this.checkBox_AutoUpdate = new GarlaBex.IXRORA_CheckBox();
            this.comboBox_SortierWert = new GarlaBex.IXRORA_ComboBox();
            this.comboBox_SortierRichtung = new GarlaBex.IXRORA_ComboBox();
            this.button_OK = new GarlaBex.IXRORA_Button_disabled_grey();
            this.button_Abbrechen = new GarlaBex.IXRORA_Button_disabled_grey();
            this.groupBox_Server.SuspendLayout();
            this.groupBox_Download.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Server
            // 
            this.groupBox_Server.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label_Server, this.textBox_Server, this.label_Port, this.textBox_Port,
                this.label_DB, this.textBox_DB, this.label_Test1, this.textBox_Test1,
                this.label_Test2, this.textBox_Test2, this.label_ConTyp, this.comboBox_ConTyp, this.checkBox_Proxy });
            this.groupBox_Server.Location = new System.Drawing.Point(12, 42);
            this.groupBox_Server.Name = "groupBox_Server";
            this.groupBox_Server.Size = new System.Drawing.Size(456, 210);
            this.groupBox_Server.TabIndex = 0;
            this.groupBox_Server.Text = "FTP-Server";
            this.label_Server.Location = new System.Drawing.Point(10, 24);
            this.label_Server.Size = new System.Drawing.Size(130, 20);
            this.label_Server.Text = "Server-Adresse:";
            this.textBox_Server.Location = new System.Drawing.Point(145, 22);
            this.textBox_Server.Name = "textBox_Server";
            this.textBox_Server.Size = new System.Drawing.Size(200, 20);
            this.textBox_Server.TabIndex = 0;
            this.label_Port.Location = new System.Drawing.Point(352, 24);
            this.label_Port.Size = new System.Drawing.Size(35, 20);
            this.label_Port.Text = "Port:";
            this.textBox_Port.Location = new System.Drawing.Point(390, 22);
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.Size = new System.Drawing.Size(55, 20);
            this.textBox_Port.TabIndex = 1;
            this.label_DB.Location = new System.Drawing.Point(10, 51);
            this.label_DB.Size = new System.Drawing.Size(130, 20);
            this.label_DB.Text = "Pfad Paket-Katalog:";
            this.textBox_DB.Location = new System.Drawing.Point(145, 49);
            this.textBox_DB.Name = "textBox_DB";
            this.textBox_DB.Size = new System.Drawing.Size(300, 20);
            this.textBox_DB.TabIndex = 2;
            this.label_Test1.Location = new System.Drawing.Point(10, 78);
            this.label_Test1.Size = new System.Drawing.Size(130, 20);
            this.label_Test1.Text = "Zugangstest-Datei 1:";
            this.textBox_Test1.Location = new System.Drawing.Point(145, 76);
            this.textBox_Test1.Name = "textBox_Test1";
            this.textBox_Test1.Size = new System.Drawing.Size(300, 20);
            this.textBox_Test1.TabIndex = 3;
            this.label_Test2.Location = new System.Drawing.Point(10, 105);
            this.label_Test2.Size = new System.Drawing.Size(130, 20);
            this.label_Test2.Text = "Zugangstest-Datei 2:";
            this.textBox_Test2.Location = new System.Drawing.Point(145, 103);
            this.textBox_Test2.Name = "textBox_Test2";
            this.textBox_Test2.Size = new System.Drawing.Size(300, 20);
            this.textBox_Test2.TabIndex = 4;
            this.label_ConTyp.Location = new System.Drawing.Point(10, 132);
            this.label_ConTyp.Size = new System.Drawing.Size(130, 20);
            this.label_ConTyp.Text = "Datenverbindung:";
            this.comboBox_ConTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConTyp.Items.AddRange(new object[] { "Auto-Passive", "Passive", "Extended-Passive", "Auto-Active" });
            this.comboBox_ConTyp.Location = new System.Drawing.Point(145, 130);
            this.comboBox_ConTyp.Name = "comboBox_ConTyp";
            this.comboBox_ConTyp.Size = new System.Drawing.Size(150, 21);
            this.comboBox_ConTyp.TabIndex = 5;
            this.checkBox_Proxy.Location = new System.Drawing.Point(145, 160);
            this.checkBox_Proxy.Name = "checkBox_Proxy";
            this.checkBox_Proxy.Size = new System.Drawing.Size(300, 22);
            this.checkBox_Proxy.TabIndex = 6;
            this.checkBox_Proxy.Text = "System-Proxy Einstellungen verwenden";
            // 
            // groupBox_Download
            // 
            this.groupBox_Download.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.checkBox_LocalDL, this.checkBox_MultiDL, this.checkBox_AutoUpdate,
                this.label_Sortierung, this.comboBox_SortierWert, this.comboBox_SortierRichtung });
            this.groupBox_Download.Location = new System.Drawing.Point(12, 260);
            this.groupBox_Download.Name = "groupBox_Download";
            this.groupBox_Download.Size = new System.Drawing.Size(456, 125);
            this.groupBox_Download.TabIndex = 1;
            this.groupBox_Download.Text = "Download und Anzeige";
            this.checkBox_LocalDL.Location = new System.Drawing.Point(10, 20);
            this.checkBox_LocalDL.Name = "checkBox_LocalDL";
            this.checkBox_LocalDL.Size = new System.Drawing.Size(430, 22);
            this.checkBox_LocalDL.TabIndex = 0;
            this.checkBox_LocalDL.Text = "Erst lokal (Temp-Ordner) herunterladen, dann ins Paket-Verzeichnis kopieren";
            this.checkBox_MultiDL.Location = new System.Drawing.Point(10, 44);
            this.checkBox_MultiDL.Name = "checkBox_MultiDL";
            this.checkBox_MultiDL.Size = new System.Drawing.Size(430, 22);
            this.checkBox_MultiDL.TabIndex = 1;
            this.checkBox_MultiDL.Text = "Mehrere Pakete gleichzeitig herunterladen";
            this.checkBox_AutoUpdate.Location = new System.Drawing.Point(10, 68);
            this.checkBox_AutoUpdate.Name = "checkBox_AutoUpdate";
            this.checkBox_AutoUpdate.Size = new System.Drawing.Size(430, 22);
            this.checkBox_AutoUpdate.TabIndex = 2;
            this.checkBox_AutoUpdate.Text = "Beim Start auf Updates prüfen";
            this.label_Sortierung.Location = new System.Drawing.Point(10, 96);
            this.label_Sortierung.Size = new System.Drawing.Size(130, 20);
            this.label_Sortierung.Text = "Sortierung Paketliste:";
            this.comboBox_SortierWert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SortierWert.Items.AddRange(new object[] { "Softwarename", "Softwareversion", "Hersteller", "Kategorie", "Zipdatei", "Dateigröße" });
            this.comboBox_SortierWert.Location = new System.Drawing.Point(145, 94);
            this.comboBox_SortierWert.Name = "comboBox_SortierWert";
            this.comboBox_SortierWert.Size = new System.Drawing.Size(150, 21);
            this.comboBox_SortierWert.TabIndex = 3;
            this.comboBox_SortierRichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SortierRichtung.Items.AddRange(new object[] { "aufsteigend", "absteigend" });
            this.comboBox_SortierRichtung.Location = new System.Drawing.Point(305, 94);
            this.comboBox_SortierRichtung.Name = "comboBox_SortierRichtung";
            this.comboBox_SortierRichtung.Size = new System.Drawing.Size(140, 21);
            this.comboBox_SortierRichtung.TabIndex = 4;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(242, 395);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(110, 25);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Location = new System.Drawing.Point(358, 395);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(110, 25);
            this.button_Abbrechen.TabIndex = 3;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.button_Abbrechen_Click);
            // 
            // GUI_EinstellungenFenster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 432);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.groupBox_Server, this.groupBox_Download, this.button_OK, this.button_Abbrechen });
            this.KeyPreview = true;
            this.Name = "GUI_EinstellungenFenster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GUI_EinstellungenFenster_KeyDown);
            this.groupBox_Server.ResumeLayout(false);
            this.groupBox_Server.PerformLayout();
            this.groupBox_Download.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
