using System.ComponentModel;
using System.Windows.Forms;
using GarlaBex;

namespace SYVOVEL._02GUI.Sub
{
    partial class GUI_PacketRequest
    {
        #region declarations

        private IContainer components = null;
        private IXRORA_Label9 label_Kdnnr;
        private IXRORA_Label9 label_Anrede;
        private IXRORA_Label9 label_Name;
        private IXRORA_Label9 label_Telnr;
        private IXRORA_Label9 label_Email;
        private IXRORA_Label9 label_Swname;
        private IXRORA_Label9 label_Dllink;
        private IXRORA_Label9 label_Dateien;
        private IXRORA_Label9 label_Betriebssystem;
        private IXRORA_Label9 label_Termin;
        private IXRORA_Label9 label_Einstellungen;
        private IXRORA_Label9 label_Hinweise;
        internal IXRORA_TextBox textBox_Kdnnr;
        internal IXRORA_ComboBox comboBox_Anrede;
        internal IXRORA_TextBox textBox_Name;
        internal IXRORA_TextBox textBox_Telnr;
        internal IXRORA_TextBox textBox_Email;
        internal IXRORA_TextBox textBox_Swname;
        internal IXRORA_TextBox textBox_Dllink;
        internal IXRORA_TextBox textBox_Dateien;
        private IXRORA_Button_disabled_grey button_Dateien;
        internal IXRORA_CheckBox checkBox_Win1064;
        internal IXRORA_CheckBox checkBox_Win1032;
        internal IXRORA_CheckBox checkBox_Win864;
        internal IXRORA_CheckBox checkBox_Win832;
        internal IXRORA_CheckBox checkBox_Win764;
        internal IXRORA_CheckBox checkBox_Win732;
        internal IXRORA_DateTimePicker dateTimePicker_Termin;
        internal IXRORA_TextBox textBox_Einstellungen;
        internal IXRORA_TextBox textBox_Hinweise;
        internal IXRORA_Label9_BlueWhite label_StatusFoot;
        internal IXRORA_Button_disabled_grey button_Senden;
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
            this.label_Kdnnr = new GarlaBex.IXRORA_Label9();
            this.label_Anrede = new GarlaBex.IXRORA_Label9();
            this.label_Name = new GarlaBex.IXRORA_Label9();
            this.label_Telnr = new GarlaBex.IXRORA_Label9();
            this.label_Email = new GarlaBex.IXRORA_Label9();
            this.label_Swname = new GarlaBex.IXRORA_Label9();
            this.label_Dllink = new GarlaBex.IXRORA_Label9();
            this.label_Dateien = new GarlaBex.IXRORA_Label9();
            this.label_Betriebssystem = new GarlaBex.IXRORA_Label9();
            this.label_Termin = new GarlaBex.IXRORA_Label9();
            this.label_Einstellungen = new GarlaBex.IXRORA_Label9();
            this.label_Hinweise = new GarlaBex.IXRORA_Label9();
            this.textBox_Kdnnr = new GarlaBex.IXRORA_TextBox();
            this.comboBox_Anrede = new GarlaBex.IXRORA_ComboBox();
            this.textBox_Name = new GarlaBex.IXRORA_TextBox();
            this.textBox_Telnr = new GarlaBex.IXRORA_TextBox();
            this.textBox_Email = new GarlaBex.IXRORA_TextBox();
            this.textBox_Swname = new GarlaBex.IXRORA_TextBox();
            this.textBox_Dllink = new GarlaBex.IXRORA_TextBox();
            this.textBox_Dateien = new GarlaBex.IXRORA_TextBox();
            this.button_Dateien = new GarlaBex.IXRORA_Button_disabled_grey();
            this.checkBox_Win1064 = new GarlaBex.IXRORA_CheckBox();
            this.checkBox_Win1032 = new GarlaBex.IXRORA_CheckBox();
            this.checkBox_Win864 = new GarlaBex.IXRORA_CheckBox();
            this.checkBox_Win832 = new GarlaBex.IXRORA_CheckBox();
            this.checkBox_Win764 = new GarlaBex.IXRORA_CheckBox();
            this.checkBox_Win732 = new GarlaBex.IXRORA_CheckBox();
            this.dateTimePicker_Termin = new GarlaBex.IXRORA_DateTimePicker();
            this.textBox_Einstellungen = new GarlaBex.IXRORA_TextBox();
            this.textBox_Hinweise = new GarlaBex.IXRORA_TextBox();
            this.label_StatusFoot = new GarlaBex.IXRORA_Label9_BlueWhite();
            this.button_Senden = new GarlaBex.IXRORA_Button_disabled_grey();
            this.button_Abbrechen = new GarlaBex.IXRORA_Button_disabled_grey();
            this.SuspendLayout();
            // 
            // Beschriftungen links
            // 
            this.label_Kdnnr.Location = new System.Drawing.Point(14, 47);
            this.label_Kdnnr.Size = new System.Drawing.Size(150, 20);
            this.label_Kdnnr.Text = "Kundennummer:";
            this.label_Anrede.Location = new System.Drawing.Point(14, 74);
            this.label_Anrede.Size = new System.Drawing.Size(150, 20);
            this.label_Anrede.Text = "Anrede:";
            this.label_Name.Location = new System.Drawing.Point(14, 101);
            this.label_Name.Size = new System.Drawing.Size(150, 20);
            this.label_Name.Text = "Ansprechpartner:";
            this.label_Telnr.Location = new System.Drawing.Point(14, 128);
            this.label_Telnr.Size = new System.Drawing.Size(150, 20);
            this.label_Telnr.Text = "Telefonnummer:";
            this.label_Email.Location = new System.Drawing.Point(14, 155);
            this.label_Email.Size = new System.Drawing.Size(150, 20);
            this.label_Email.Text = "E-Mail:";
            this.label_Swname.Location = new System.Drawing.Point(14, 182);
            this.label_Swname.Size = new System.Drawing.Size(150, 20);
            this.label_Swname.Text = "Softwarename:";
            this.label_Dllink.Location = new System.Drawing.Point(14, 209);
            this.label_Dllink.Size = new System.Drawing.Size(150, 20);
            this.label_Dllink.Text = "Downloadlink:";
            this.label_Dateien.Location = new System.Drawing.Point(14, 236);
            this.label_Dateien.Size = new System.Drawing.Size(150, 20);
            this.label_Dateien.Text = "Dateien:";
            this.label_Betriebssystem.Location = new System.Drawing.Point(14, 263);
            this.label_Betriebssystem.Size = new System.Drawing.Size(150, 20);
            this.label_Betriebssystem.Text = "Betriebssystem Auswahl:";
            this.label_Termin.Location = new System.Drawing.Point(14, 315);
            this.label_Termin.Size = new System.Drawing.Size(150, 20);
            this.label_Termin.Text = "Wunsch-Termin:";
            this.label_Einstellungen.Location = new System.Drawing.Point(14, 342);
            this.label_Einstellungen.Size = new System.Drawing.Size(150, 20);
            this.label_Einstellungen.Text = "Benötigte Einstellungen:";
            this.label_Hinweise.Location = new System.Drawing.Point(14, 409);
            this.label_Hinweise.Size = new System.Drawing.Size(150, 20);
            this.label_Hinweise.Text = "Zusätzliche Hinweise:";
            // 
            // Eingabefelder
            // 
            this.textBox_Kdnnr.Location = new System.Drawing.Point(170, 45);
            this.textBox_Kdnnr.Name = "textBox_Kdnnr";
            this.textBox_Kdnnr.Size = new System.Drawing.Size(370, 20);
            this.textBox_Kdnnr.TabIndex = 0;
            this.comboBox_Anrede.Items.AddRange(new object[] { "Herr", "Frau" });
            this.comboBox_Anrede.Location = new System.Drawing.Point(170, 72);
            this.comboBox_Anrede.Name = "comboBox_Anrede";
            this.comboBox_Anrede.Size = new System.Drawing.Size(120, 21);
            this.comboBox_Anrede.TabIndex = 1;
            this.textBox_Name.Location = new System.Drawing.Point(170, 99);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(370, 20);
            this.textBox_Name.TabIndex = 2;
            this.textBox_Telnr.Location = new System.Drawing.Point(170, 126);
            this.textBox_Telnr.Name = "textBox_Telnr";
            this.textBox_Telnr.Size = new System.Drawing.Size(370, 20);
            this.textBox_Telnr.TabIndex = 3;
            this.textBox_Email.Location = new System.Drawing.Point(170, 153);
            this.textBox_Email.Name = "textBox_Email";
            this.textBox_Email.Size = new System.Drawing.Size(370, 20);
            this.textBox_Email.TabIndex = 4;
            this.textBox_Swname.Location = new System.Drawing.Point(170, 180);
            this.textBox_Swname.Name = "textBox_Swname";
            this.textBox_Swname.Size = new System.Drawing.Size(370, 20);
            this.textBox_Swname.TabIndex = 5;
            this.textBox_Dllink.Location = new System.Drawing.Point(170, 207);
            this.textBox_Dllink.Name = "textBox_Dllink";
            this.textBox_Dllink.Size = new System.Drawing.Size(370, 20);
            this.textBox_Dllink.TabIndex = 6;
            this.textBox_Dateien.Location = new System.Drawing.Point(170, 234);
            this.textBox_Dateien.Name = "textBox_Dateien";
            this.textBox_Dateien.ReadOnly = true;
            this.textBox_Dateien.Size = new System.Drawing.Size(270, 20);
            this.textBox_Dateien.TabStop = false;
            this.button_Dateien.Location = new System.Drawing.Point(446, 232);
            this.button_Dateien.Name = "button_Dateien";
            this.button_Dateien.Size = new System.Drawing.Size(94, 24);
            this.button_Dateien.TabIndex = 7;
            this.button_Dateien.Text = "Auswählen...";
            this.button_Dateien.Click += new System.EventHandler(this.button_Dateien_Click);
            // 
            // Betriebssysteme
            // 
            this.checkBox_Win1064.Location = new System.Drawing.Point(170, 261);
            this.checkBox_Win1064.Name = "checkBox_Win1064";
            this.checkBox_Win1064.Size = new System.Drawing.Size(125, 22);
            this.checkBox_Win1064.TabIndex = 8;
            this.checkBox_Win1064.Text = "Windows 10 64 Bit";
            this.checkBox_Win1032.Location = new System.Drawing.Point(170, 285);
            this.checkBox_Win1032.Name = "checkBox_Win1032";
            this.checkBox_Win1032.Size = new System.Drawing.Size(125, 22);
            this.checkBox_Win1032.TabIndex = 9;
            this.checkBox_Win1032.Text = "Windows 10 32 Bit";
            this.checkBox_Win864.Location = new System.Drawing.Point(295, 261);
            this.checkBox_Win864.Name = "checkBox_Win864";
            this.checkBox_Win864.Size = new System.Drawing.Size(120, 22);
            this.checkBox_Win864.TabIndex = 10;
            this.checkBox_Win864.Text = "Windows 8 64 Bit";
            this.checkBox_Win832.Location = new System.Drawing.Point(295, 285);
            this.checkBox_Win832.Name = "checkBox_Win832";
            this.checkBox_Win832.Size = new System.Drawing.Size(120, 22);
            this.checkBox_Win832.TabIndex = 11;
            this.checkBox_Win832.Text = "Windows 8 32 Bit";
            this.checkBox_Win764.Location = new System.Drawing.Point(420, 261);
            this.checkBox_Win764.Name = "checkBox_Win764";
            this.checkBox_Win764.Size = new System.Drawing.Size(120, 22);
            this.checkBox_Win764.TabIndex = 12;
            this.checkBox_Win764.Text = "Windows 7 64 Bit";
            this.checkBox_Win732.Location = new System.Drawing.Point(420, 285);
            this.checkBox_Win732.Name = "checkBox_Win732";
            this.checkBox_Win732.Size = new System.Drawing.Size(120, 22);
            this.checkBox_Win732.TabIndex = 13;
            this.checkBox_Win732.Text = "Windows 7 32 Bit";
            // 
            // Termin, Einstellungen, Hinweise
            // 
            this.dateTimePicker_Termin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_Termin.Location = new System.Drawing.Point(170, 313);
            this.dateTimePicker_Termin.Name = "dateTimePicker_Termin";
            this.dateTimePicker_Termin.Size = new System.Drawing.Size(120, 20);
            this.dateTimePicker_Termin.TabIndex = 14;
            this.textBox_Einstellungen.Location = new System.Drawing.Point(170, 340);
            this.textBox_Einstellungen.Multiline = true;
            this.textBox_Einstellungen.Name = "textBox_Einstellungen";
            this.textBox_Einstellungen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Einstellungen.Size = new System.Drawing.Size(370, 60);
            this.textBox_Einstellungen.TabIndex = 15;
            this.textBox_Hinweise.Location = new System.Drawing.Point(170, 407);
            this.textBox_Hinweise.Multiline = true;
            this.textBox_Hinweise.Name = "textBox_Hinweise";
            this.textBox_Hinweise.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Hinweise.Size = new System.Drawing.Size(370, 60);
            this.textBox_Hinweise.TabIndex = 16;
            // 
            // label_StatusFoot
            // 
            this.label_StatusFoot.BackColor = System.Drawing.Color.White;
            this.label_StatusFoot.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (73)))),
                ((int) (((byte) (123)))), ((int) (((byte) (153)))));
            this.label_StatusFoot.Location = new System.Drawing.Point(14, 480);
            this.label_StatusFoot.Name = "label_StatusFoot";
            this.label_StatusFoot.Size = new System.Drawing.Size(290, 30);
            this.label_StatusFoot.Text = "";
            // 
            // button_Senden
            // 
            this.button_Senden.Location = new System.Drawing.Point(310, 482);
            this.button_Senden.Name = "button_Senden";
            this.button_Senden.Size = new System.Drawing.Size(110, 25);
            this.button_Senden.TabIndex = 17;
            this.button_Senden.Text = "Senden";
            this.button_Senden.Click += new System.EventHandler(this.button_Senden_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Location = new System.Drawing.Point(430, 482);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(110, 25);
            this.button_Abbrechen.TabIndex = 18;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.button_Abbrechen_Click);
            // 
            // GUI_PacketRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(556, 522);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label_Kdnnr, this.label_Anrede, this.label_Name, this.label_Telnr, this.label_Email,
                this.label_Swname, this.label_Dllink, this.label_Dateien, this.label_Betriebssystem,
                this.label_Termin, this.label_Einstellungen, this.label_Hinweise,
                this.textBox_Kdnnr, this.comboBox_Anrede, this.textBox_Name, this.textBox_Telnr, this.textBox_Email,
                this.textBox_Swname, this.textBox_Dllink, this.textBox_Dateien, this.button_Dateien,
                this.checkBox_Win1064, this.checkBox_Win1032, this.checkBox_Win864, this.checkBox_Win832,
                this.checkBox_Win764, this.checkBox_Win732, this.dateTimePicker_Termin,
                this.textBox_Einstellungen, this.textBox_Hinweise, this.label_StatusFoot,
                this.button_Senden, this.button_Abbrechen });
            this.Name = "GUI_PacketRequest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paket-Anfrage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
