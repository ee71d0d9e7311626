using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarlaBex;


namespace SYVOVEL._02GUI.Sub
{
    partial class GUI_Login
    {
        #region declarations

        private IContainer components;
        private QUATEREX_TextBox GUI_Login_Textbox_Benutzername;
        private QUATEREX_TextBox GUI_Login_Textbox_Passwort;
        private IXRORA_Button_disabled_grey GUI_Login_Button_OK;
        private CheckBox GUI_Login_Checkbox_PW_Speichern;
        private IXRORA_Button_disabled_grey GUI_Login_Button_Beenden;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel GUI_Login_Statuslabel;
        private Label GUI_Login_FTP_Server;
        private Label label1;
        private PictureBox gUI_Login_Logo;
        private IXRORA_CheckBox PROXY;
        private IXRORA_Label9_BlueWhite label_StatusFoot;
        public IXRORA_Label9_BlueWhite Label_StatusFoot
        {
            get { return label_StatusFoot; }

            set { label_StatusFoot = value; }
        }

        #endregion

        #region vorgeneriert

        #region dispose

        /// <summary>
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(GUI_Login));
            this.GUI_Login_Checkbox_PW_Speichern = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.GUI_Login_Statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.gUI_Login_Logo = new System.Windows.Forms.PictureBox();
            this.GUI_Login_FTP_Server = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PROXY = new GarlaBex.IXRORA_CheckBox();
            this.GUI_Login_Button_Beenden = new GarlaBex.IXRORA_Button_disabled_grey();
            this.GUI_Login_Button_OK = new GarlaBex.IXRORA_Button_disabled_grey();
            this.label_StatusFoot = new GarlaBex.IXRORA_Label9_BlueWhite();
            this.GUI_Login_Textbox_Passwort = new SYVOVEL.QUATEREX_TextBox();
            this.GUI_Login_Textbox_Benutzername = new SYVOVEL.QUATEREX_TextBox();
            this.panel_Title.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.gUI_Login_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Max
            // 
            this.button_Max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (73)))),
                ((int) (((byte) (123)))), ((int) (((byte) (153)))));
            this.button_Max.FlatAppearance.BorderSize = 0;
            this.button_Max.FlatAppearance.MouseDownBackColor =
                System.Drawing.Color.FromArgb(((int) (((byte) (50)))), ((int) (((byte) (100)))),
                    ((int) (((byte) (130)))));
            this.button_Max.Location = new System.Drawing.Point(341, 0);
            // 
            // button_Min
            // 
            this.button_Min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (73)))),
                ((int) (((byte) (123)))), ((int) (((byte) (153)))));
            this.button_Min.FlatAppearance.BorderSize = 0;
            this.button_Min.FlatAppearance.MouseDownBackColor =
                System.Drawing.Color.FromArgb(((int) (((byte) (50)))), ((int) (((byte) (100)))),
                    ((int) (((byte) (130)))));
            this.button_Min.Location = new System.Drawing.Point(301, 0);
            // 
            // panel_Title
            // 
            this.panel_Title.Size = new System.Drawing.Size(421, 35);
            // 
            // GUI_Login_Checkbox_PW_Speichern
            // 
            this.GUI_Login_Checkbox_PW_Speichern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.GUI_Login_Checkbox_PW_Speichern.Location = new System.Drawing.Point(176, 106);
            this.GUI_Login_Checkbox_PW_Speichern.Name = "GUI_Login_Checkbox_PW_Speichern";
            this.GUI_Login_Checkbox_PW_Speichern.Size = new System.Drawing.Size(210, 26);
            this.GUI_Login_Checkbox_PW_Speichern.TabIndex = 3;
            this.GUI_Login_Checkbox_PW_Speichern.Text = "Kennwort speichern";
            this.GUI_Login_Checkbox_PW_Speichern.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.statusStrip1.ForeColor = System.Drawing.Color.White;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.GUI_Login_Statuslabel
            });
            this.statusStrip1.Location = new System.Drawing.Point(364, 200);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(48, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // GUI_Login_Statuslabel
            // 
            this.GUI_Login_Statuslabel.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (73)))),
                ((int) (((byte) (123)))), ((int) (((byte) (153)))));
            this.GUI_Login_Statuslabel.Name = "GUI_Login_Statuslabel";
            this.GUI_Login_Statuslabel.Size = new System.Drawing.Size(0, 17);
            // 
            // gUI_Login_Logo
            // 
            this.gUI_Login_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gUI_Login_Logo.Image = global::SYVOVEL.Properties.Resources.IXRORA_LOGO_svg;
            this.gUI_Login_Logo.Location = new System.Drawing.Point(12, 41);
            this.gUI_Login_Logo.Name = "gUI_Login_Logo";
            this.gUI_Login_Logo.Size = new System.Drawing.Size(138, 114);
            this.gUI_Login_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.gUI_Login_Logo.TabIndex = 6;
            this.gUI_Login_Logo.TabStop = false;
            // 
            // GUI_Login_FTP_Server
            // 
            this.GUI_Login_FTP_Server.AutoSize = true;
            this.GUI_Login_FTP_Server.Location = new System.Drawing.Point(160, 12);
            this.GUI_Login_FTP_Server.Name = "GUI_Login_FTP_Server";
            this.GUI_Login_FTP_Server.Size = new System.Drawing.Size(0, 13);
            this.GUI_Login_FTP_Server.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label1.Location = new System.Drawing.Point(173, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "label1";
            // 
            // PROXY
            // 
            this.PROXY.AutoSize = true;
            this.PROXY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.PROXY.Location = new System.Drawing.Point(176, 138);
            this.PROXY.Name = "PROXY";
            this.PROXY.Size = new System.Drawing.Size(211, 17);
            this.PROXY.TabIndex = 11;
            this.PROXY.Text = "System-Proxy Einstellungen verwenden";
            this.PROXY.UseVisualStyleBackColor = true;
            this.PROXY.CheckedChanged +=
                new System.EventHandler(this.PROXY_CheckedChanged);
            // 
            // GUI_Login_Button_Beenden
            // 
            this.GUI_Login_Button_Beenden.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (73)))),
                ((int) (((byte) (123)))), ((int) (((byte) (153)))));
            this.GUI_Login_Button_Beenden.FlatAppearance.BorderSize = 0;
            this.GUI_Login_Button_Beenden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GUI_Login_Button_Beenden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.GUI_Login_Button_Beenden.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GUI_Login_Button_Beenden.Location = new System.Drawing.Point(290, 172);
            this.GUI_Login_Button_Beenden.Name = "GUI_Login_Button_Beenden";
            this.GUI_Login_Button_Beenden.Size = new System.Drawing.Size(111, 25);
            this.GUI_Login_Button_Beenden.TabIndex = 4;
            this.GUI_Login_Button_Beenden.Text = "Beenden";
            this.GUI_Login_Button_Beenden.UseVisualStyleBackColor = false;
            this.GUI_Login_Button_Beenden.Click +=
                new System.EventHandler(this.GUI_Login_Button_Beenden_Click);
            // 
            // GUI_Login_Button_OK
            // 
            this.GUI_Login_Button_OK.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (73)))),
                ((int) (((byte) (123)))), ((int) (((byte) (153)))));
            this.GUI_Login_Button_OK.Enabled = false;
            this.GUI_Login_Button_OK.FlatAppearance.BorderSize = 0;
            this.GUI_Login_Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GUI_Login_Button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.GUI_Login_Button_OK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GUI_Login_Button_OK.Location = new System.Drawing.Point(176, 172);
            this.GUI_Login_Button_OK.Name = "GUI_Login_Button_OK";
            this.GUI_Login_Button_OK.Size = new System.Drawing.Size(108, 25);
            this.GUI_Login_Button_OK.TabIndex = 0;
            this.GUI_Login_Button_OK.Text = "OK";
            this.GUI_Login_Button_OK.UseVisualStyleBackColor = false;
            this.GUI_Login_Button_OK.Click +=
                new System.EventHandler(this.GUI_Login_Button_OK_Click);
            // 
            // label_StatusFoot
            // 
            this.label_StatusFoot.AutoSize = true;
            this.label_StatusFoot.BackColor = System.Drawing.Color.White;
            this.label_StatusFoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label_StatusFoot.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (73)))),
                ((int) (((byte) (123)))), ((int) (((byte) (153)))));
            this.label_StatusFoot.Location = new System.Drawing.Point(12, 200);
            this.label_StatusFoot.Name = "label_StatusFoot";
            this.label_StatusFoot.Size = new System.Drawing.Size(41, 15);
            this.label_StatusFoot.TabIndex = 14;
            this.label_StatusFoot.Text = "Status";
            // 
            // GUI_Login_Textbox_Passwort
            // 
            this.GUI_Login_Textbox_Passwort.DelayedTextChangedTimeout = 10000;
            this.GUI_Login_Textbox_Passwort.EmptyText = "Kennwort";
            this.GUI_Login_Textbox_Passwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.GUI_Login_Textbox_Passwort.ForeColor = System.Drawing.Color.Black;
            this.GUI_Login_Textbox_Passwort.Location = new System.Drawing.Point(176, 80);
            this.GUI_Login_Textbox_Passwort.Name = "GUI_Login_Textbox_Passwort";
            this.GUI_Login_Textbox_Passwort.Size = new System.Drawing.Size(225, 20);
            this.GUI_Login_Textbox_Passwort.TabIndex = 2;
            this.GUI_Login_Textbox_Passwort.UseSystemPasswordChar = true;
            this.GUI_Login_Textbox_Passwort.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.GUI_Login_Textbox_Passwort_KeyDown);
            // 
            // GUI_Login_Textbox_Benutzername
            // 
            this.GUI_Login_Textbox_Benutzername.DelayedTextChangedTimeout = 10000;
            this.GUI_Login_Textbox_Benutzername.EmptyText = "Benutzername";
            this.GUI_Login_Textbox_Benutzername.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.GUI_Login_Textbox_Benutzername.ForeColor = System.Drawing.Color.LightGray;
            this.GUI_Login_Textbox_Benutzername.Location = new System.Drawing.Point(176, 54);
            this.GUI_Login_Textbox_Benutzername.Name = "GUI_Login_Textbox_Benutzername";
            this.GUI_Login_Textbox_Benutzername.Size = new System.Drawing.Size(225, 20);
            this.GUI_Login_Textbox_Benutzername.TabIndex = 1;
            this.GUI_Login_Textbox_Benutzername.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.GUI_Login_Textbox_Benutzername_KeyDown);
            // 
            // GUI_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(421, 227);
            this.Controls.Add(this.label_StatusFoot);
            this.Controls.Add(this.PROXY);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GUI_Login_FTP_Server);
            this.Controls.Add(this.gUI_Login_Logo);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.GUI_Login_Button_Beenden);
            this.Controls.Add(this.GUI_Login_Checkbox_PW_Speichern);
            this.Controls.Add(this.GUI_Login_Button_OK);
            this.Controls.Add(this.GUI_Login_Textbox_Passwort);
            this.Controls.Add(this.GUI_Login_Textbox_Benutzername);
            this.Icon =
                ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GUI_Login";
            this.Text = "QUATEREX FTP";
            this.Shown += new System.EventHandler(this.GUI_Login_Load);
            this.Controls.SetChildIndex(this.GUI_Login_Textbox_Benutzername, 0);
            this.Controls.SetChildIndex(this.GUI_Login_Textbox_Passwort, 0);
            this.Controls.SetChildIndex(this.GUI_Login_Button_OK, 0);
            this.Controls.SetChildIndex(this.GUI_Login_Checkbox_PW_Speichern, 0);
            this.Controls.SetChildIndex(this.GUI_Login_Button_Beenden, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            this.Controls.SetChildIndex(this.gUI_Login_Logo, 0);
            this.Controls.SetChildIndex(this.GUI_Login_FTP_Server, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.PROXY, 0);
            this.Controls.SetChildIndex(this.panel_Title, 0);
            this.Controls.SetChildIndex(this.label_StatusFoot, 0);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.gUI_Login_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
