using System.ComponentModel;
using System.Windows.Forms;
using GarlaBex;

namespace SYVOVEL
{
    partial class GUI_Haupt
    {
        #region declarations

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel_Haupt;
        private IXRORA_MenuStrip menuStrip_Haupt;
        private ToolStripMenuItem menu_Datei;
        private ToolStripMenuItem menu_CSV_Export;
        private ToolStripMenuItem menu_Lizenzvereinbarung;
        private ToolStripMenuItem menu_Datei_Hochladen;
        private ToolStripSeparator menu_Trenner;
        private ToolStripMenuItem menu_Neu_Anmelden;
        private ToolStripMenuItem menu_Beenden;
        private ToolStripMenuItem menu_Extras;
        private ToolStripMenuItem menu_Paket_Anfrage;
        private ToolStripMenuItem menu_Einstellungen;
        private ToolStripMenuItem menu_Hilfe;
        private ToolStripMenuItem menu_Fehlerbericht;
        private ToolStripMenuItem menu_Update;
        private ToolStripMenuItem menu_Info;
        private FlowLayoutPanel panel_Filter;
        private IXRORA_Label9 label_Kategorie1;
        private IXRORA_ComboBox comboBox_Kategorie1;
        private IXRORA_Label9 label_Kategorie2;
        private IXRORA_ComboBox comboBox_Kategorie2;
        private IXRORA_Label9 label_SuchEigenschaft;
        private IXRORA_ComboBox comboBox_SuchEigenschaft;
        private QUATEREX_TextBox textBox_Suche;
        private IXRORA_Button_disabled_grey button_Suche;
        private SplitContainer splitContainer_Pakete;
        private QUATEREX_DGV tabelle;
        private TableLayoutPanel tableLayoutPanel_Download;
        private IXRORA_Label09_Bold_BlueWhite label_Download;
        private QUATEREX_DGV tabelle_Download;
        private IXRORA_ProgressBar progressBar_Download;
        private FlowLayoutPanel panel_Download_Knoepfe;
        private IXRORA_Button_disabled_grey button_Download;
        private IXRORA_Button_disabled_grey button_Abbrechen;
        private IXRORA_Label10_Bold_BlueWhite label_PaketeHead;
        private IXRORA_Label9_BlueWhite label_StatusFoot;

        public IXRORA_Label9_BlueWhite Label_StatusFoot
        {
            get { return label_StatusFoot; }
        }

        public IXRORA_Label10_Bold_BlueWhite Label_PaketeHead
        {
            get { return label_PaketeHead; }
        }

        /// <summary>
        /// Die Paketliste (Katalog des FTP-Servers und Kundenpakete).
        /// </summary>
        public QUATEREX_DGV Tabelle
        {
            get { return tabelle; }
        }

        /// <summary>
        /// Die Download-Liste (GUI_Haupt_Code.TabelleDownloadInit).
        /// </summary>
        public QUATEREX_DGV Tabelle_Download
        {
            get { return tabelle_Download; }
        }

        #endregion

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
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_Haupt = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip_Haupt = new GarlaBex.IXRORA_MenuStrip();
            this.menu_Datei = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_CSV_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Lizenzvereinbarung = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Datei_Hochladen = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Trenner = new System.Windows.Forms.ToolStripSeparator();
            this.menu_Neu_Anmelden = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Beenden = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Extras = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Paket_Anfrage = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Einstellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Hilfe = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Fehlerbericht = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Info = new System.Windows.Forms.ToolStripMenuItem();
            this.label_PaketeHead = new GarlaBex.IXRORA_Label10_Bold_BlueWhite();
            this.panel_Filter = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Kategorie1 = new GarlaBex.IXRORA_Label9();
            this.comboBox_Kategorie1 = new GarlaBex.IXRORA_ComboBox();
            this.label_Kategorie2 = new GarlaBex.IXRORA_Label9();
            this.comboBox_Kategorie2 = new GarlaBex.IXRORA_ComboBox();
            this.label_SuchEigenschaft = new GarlaBex.IXRORA_Label9();
            this.comboBox_SuchEigenschaft = new GarlaBex.IXRORA_ComboBox();
            this.textBox_Suche = new SYVOVEL.QUATEREX_TextBox();
            this.button_Suche = new GarlaBex.IXRORA_Button_disabled_grey();
            this.splitContainer_Pakete = new System.Windows.Forms.SplitContainer();
            this.tabelle = new SYVOVEL.QUATEREX_DGV();
            this.tableLayoutPanel_Download = new System.Windows.Forms.TableLayoutPanel();
            this.label_Download = new GarlaBex.IXRORA_Label09_Bold_BlueWhite();
            this.tabelle_Download = new SYVOVEL.QUATEREX_DGV();
            this.progressBar_Download = new GarlaBex.IXRORA_ProgressBar();
            this.panel_Download_Knoepfe = new System.Windows.Forms.FlowLayoutPanel();
            this.button_Download = new GarlaBex.IXRORA_Button_disabled_grey();
            this.button_Abbrechen = new GarlaBex.IXRORA_Button_disabled_grey();
            this.label_StatusFoot = new GarlaBex.IXRORA_Label9_BlueWhite();
            this.tableLayoutPanel_Haupt.SuspendLayout();
            this.menuStrip_Haupt.SuspendLayout();
            this.panel_Filter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Pakete)).BeginInit();
            this.splitContainer_Pakete.Panel1.SuspendLayout();
            this.splitContainer_Pakete.Panel2.SuspendLayout();
            this.splitContainer_Pakete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabelle)).BeginInit();
            this.tableLayoutPanel_Download.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabelle_Download)).BeginInit();
            this.panel_Download_Knoepfe.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Haupt
            // 
            this.tableLayoutPanel_Haupt.ColumnCount = 1;
            this.tableLayoutPanel_Haupt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Haupt.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel_Haupt.Controls.Add(this.label_PaketeHead, 0, 0);
            this.tableLayoutPanel_Haupt.Controls.Add(this.panel_Filter, 0, 1);
            this.tableLayoutPanel_Haupt.Controls.Add(this.splitContainer_Pakete, 0, 2);
            this.tableLayoutPanel_Haupt.Controls.Add(this.label_StatusFoot, 0, 3);
            this.tableLayoutPanel_Haupt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Haupt.Name = "tableLayoutPanel_Haupt";
            this.tableLayoutPanel_Haupt.RowCount = 4;
            this.tableLayoutPanel_Haupt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_Haupt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_Haupt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Haupt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_Haupt.TabIndex = 0;
            // 
            // menuStrip_Haupt
            // 
            this.menuStrip_Haupt.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip_Haupt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Datei,
            this.menu_Extras,
            this.menu_Hilfe});
            this.menuStrip_Haupt.Margin = new System.Windows.Forms.Padding(0);
            this.menuStrip_Haupt.Name = "menuStrip_Haupt";
            this.menuStrip_Haupt.Renderer = new GarlaBex.IXRORA_MenuStrip_Renderer();
            this.menuStrip_Haupt.TabIndex = 0;
            // 
            // menu_Datei
            // 
            this.menu_Datei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_CSV_Export,
            this.menu_Lizenzvereinbarung,
            this.menu_Datei_Hochladen,
            this.menu_Trenner,
            this.menu_Neu_Anmelden,
            this.menu_Beenden});
            this.menu_Datei.Name = "menu_Datei";
            this.menu_Datei.Text = "Datei";
            // 
            // menu_CSV_Export
            // 
            this.menu_CSV_Export.Name = "menu_CSV_Export";
            this.menu_CSV_Export.Text = "CSV-Export der Paketliste...";
            this.menu_CSV_Export.Click += new System.EventHandler(this.menu_CSV_Export_Click);
            // 
            // menu_Lizenzvereinbarung
            // 
            this.menu_Lizenzvereinbarung.Name = "menu_Lizenzvereinbarung";
            this.menu_Lizenzvereinbarung.Text = "Lizenzvereinbarung herunterladen...";
            this.menu_Lizenzvereinbarung.Click += new System.EventHandler(this.menu_Lizenzvereinbarung_Click);
            // 
            // menu_Datei_Hochladen
            // 
            this.menu_Datei_Hochladen.Name = "menu_Datei_Hochladen";
            this.menu_Datei_Hochladen.Text = "Datei hochladen...";
            this.menu_Datei_Hochladen.Click += new System.EventHandler(this.menu_Datei_Hochladen_Click);
            // 
            // menu_Trenner
            // 
            this.menu_Trenner.Name = "menu_Trenner";
            // 
            // menu_Neu_Anmelden
            // 
            this.menu_Neu_Anmelden.Name = "menu_Neu_Anmelden";
            this.menu_Neu_Anmelden.Text = "Neu anmelden";
            this.menu_Neu_Anmelden.Click += new System.EventHandler(this.menu_Neu_Anmelden_Click);
            // 
            // menu_Beenden
            // 
            this.menu_Beenden.Name = "menu_Beenden";
            this.menu_Beenden.Text = "Beenden";
            this.menu_Beenden.Click += new System.EventHandler(this.menu_Beenden_Click);
            // 
            // menu_Extras
            // 
            this.menu_Extras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Paket_Anfrage,
            this.menu_Einstellungen});
            this.menu_Extras.Name = "menu_Extras";
            this.menu_Extras.Text = "Extras";
            // 
            // menu_Paket_Anfrage
            // 
            this.menu_Paket_Anfrage.Name = "menu_Paket_Anfrage";
            this.menu_Paket_Anfrage.Text = "Paket-Anfrage...";
            this.menu_Paket_Anfrage.Click += new System.EventHandler(this.menu_Paket_Anfrage_Click);
            // 
            // menu_Einstellungen
            // 
            this.menu_Einstellungen.Name = "menu_Einstellungen";
            this.menu_Einstellungen.Text = "Einstellungen...";
            this.menu_Einstellungen.Click += new System.EventHandler(this.menu_Einstellungen_Click);
            // 
            // menu_Hilfe
            // 
            this.menu_Hilfe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Fehlerbericht,
            this.menu_Update,
            this.menu_Info});
            this.menu_Hilfe.Name = "menu_Hilfe";
            this.menu_Hilfe.Text = "Hilfe";
            // 
            // menu_Fehlerbericht
            // 
            this.menu_Fehlerbericht.Name = "menu_Fehlerbericht";
            this.menu_Fehlerbericht.Text = "Fehlerbericht senden...";
            this.menu_Fehlerbericht.Click += new System.EventHandler(this.menu_Fehlerbericht_Click);
            // 
            // menu_Update
            // 
            this.menu_Update.Name = "menu_Update";
            this.menu_Update.Text = "Update prüfen";
            this.menu_Update.Click += new System.EventHandler(this.menu_Update_Click);
            // 
            // menu_Info
            // 
            this.menu_Info.Name = "menu_Info";
            this.menu_Info.Text = "Info";
            this.menu_Info.Click += new System.EventHandler(this.menu_Info_Click);
            // 
            // label_PaketeHead
            // 
            this.label_PaketeHead.AutoSize = true;
            this.label_PaketeHead.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.label_PaketeHead.Name = "label_PaketeHead";
            this.label_PaketeHead.Text = "Pakete";
            // 
            // panel_Filter
            // 
            this.panel_Filter.AutoSize = true;
            this.panel_Filter.Controls.Add(this.label_Kategorie1);
            this.panel_Filter.Controls.Add(this.comboBox_Kategorie1);
            this.panel_Filter.Controls.Add(this.label_Kategorie2);
            this.panel_Filter.Controls.Add(this.comboBox_Kategorie2);
            this.panel_Filter.Controls.Add(this.label_SuchEigenschaft);
            this.panel_Filter.Controls.Add(this.comboBox_SuchEigenschaft);
            this.panel_Filter.Controls.Add(this.textBox_Suche);
            this.panel_Filter.Controls.Add(this.button_Suche);
            this.panel_Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Filter.Name = "panel_Filter";
            this.panel_Filter.TabIndex = 1;
            // 
            // label_Kategorie1
            // 
            this.label_Kategorie1.AutoSize = true;
            this.label_Kategorie1.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.label_Kategorie1.Name = "label_Kategorie1";
            this.label_Kategorie1.Text = "Quelle:";
            // 
            // comboBox_Kategorie1
            // 
            this.comboBox_Kategorie1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Kategorie1.Items.AddRange(new object[] {
            "Alle Pakete",
            "Freie Pakete",
            "Lizenzfreie Pakete",
            "Lizenzpflichtige Pakete",
            "Kundenpakete",
            "Ausgewählte und geladene Pakete",
            "Neueste Pakete"});
            this.comboBox_Kategorie1.Name = "comboBox_Kategorie1";
            this.comboBox_Kategorie1.Size = new System.Drawing.Size(210, 24);
            this.comboBox_Kategorie1.TabIndex = 1;
            this.comboBox_Kategorie1.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // label_Kategorie2
            // 
            this.label_Kategorie2.AutoSize = true;
            this.label_Kategorie2.Margin = new System.Windows.Forms.Padding(12, 7, 0, 0);
            this.label_Kategorie2.Name = "label_Kategorie2";
            this.label_Kategorie2.Text = "Kategorie:";
            // 
            // comboBox_Kategorie2
            // 
            this.comboBox_Kategorie2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Kategorie2.Items.AddRange(new object[] {
            "Alle Kategorien",
            "Softwarepakete",
            "Signatur-Updates",
            "Konfigurationspakete"});
            this.comboBox_Kategorie2.Name = "comboBox_Kategorie2";
            this.comboBox_Kategorie2.Size = new System.Drawing.Size(170, 24);
            this.comboBox_Kategorie2.TabIndex = 2;
            this.comboBox_Kategorie2.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // label_SuchEigenschaft
            // 
            this.label_SuchEigenschaft.AutoSize = true;
            this.label_SuchEigenschaft.Margin = new System.Windows.Forms.Padding(12, 7, 0, 0);
            this.label_SuchEigenschaft.Name = "label_SuchEigenschaft";
            this.label_SuchEigenschaft.Text = "Suche in:";
            // 
            // comboBox_SuchEigenschaft
            // 
            this.comboBox_SuchEigenschaft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SuchEigenschaft.Items.AddRange(new object[] {
            "Softwarename",
            "Softwareversion",
            "Hersteller",
            "Beschreibung",
            "Hinweistext",
            "Zip-Datei Name"});
            this.comboBox_SuchEigenschaft.Name = "comboBox_SuchEigenschaft";
            this.comboBox_SuchEigenschaft.Size = new System.Drawing.Size(150, 24);
            this.comboBox_SuchEigenschaft.TabIndex = 3;
            this.comboBox_SuchEigenschaft.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // textBox_Suche
            // 
            this.textBox_Suche.DelayedTextChangedTimeout = 1000;
            this.textBox_Suche.DelayedTextEnabled = true;
            this.textBox_Suche.EmptyText = "Suchbegriff";
            this.textBox_Suche.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.textBox_Suche.Name = "textBox_Suche";
            this.textBox_Suche.Size = new System.Drawing.Size(200, 22);
            this.textBox_Suche.TabIndex = 4;
            this.textBox_Suche.DelayedTextChanged += new System.EventHandler(this.Filter_Changed);
            this.textBox_Suche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Suche_KeyDown);
            // 
            // button_Suche
            // 
            this.button_Suche.Name = "button_Suche";
            this.button_Suche.Text = "Suchen";
            this.button_Suche.TabIndex = 5;
            this.button_Suche.Click += new System.EventHandler(this.Filter_Changed);
            // 
            // splitContainer_Pakete
            // 
            this.splitContainer_Pakete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Pakete.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_Pakete.Name = "splitContainer_Pakete";
            this.splitContainer_Pakete.Panel1.Controls.Add(this.tabelle);
            this.splitContainer_Pakete.Panel2.Controls.Add(this.tableLayoutPanel_Download);
            this.splitContainer_Pakete.Size = new System.Drawing.Size(1096, 560);
            this.splitContainer_Pakete.SplitterDistance = 800;
            this.splitContainer_Pakete.TabIndex = 2;
            // 
            // tabelle
            // 
            this.tabelle.AllowUserToAddRows = false;
            this.tabelle.AllowUserToDeleteRows = false;
            this.tabelle.AllowUserToResizeRows = false;
            this.tabelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabelle.MultiSelect = false;
            this.tabelle.Name = "tabelle";
            this.tabelle.RowHeadersVisible = false;
            this.tabelle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabelle.TabIndex = 0;
            this.tabelle.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tabelle_CellClick);
            // 
            // tableLayoutPanel_Download
            // 
            this.tableLayoutPanel_Download.ColumnCount = 1;
            this.tableLayoutPanel_Download.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Download.Controls.Add(this.label_Download, 0, 0);
            this.tableLayoutPanel_Download.Controls.Add(this.tabelle_Download, 0, 1);
            this.tableLayoutPanel_Download.Controls.Add(this.progressBar_Download, 0, 2);
            this.tableLayoutPanel_Download.Controls.Add(this.panel_Download_Knoepfe, 0, 3);
            this.tableLayoutPanel_Download.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Download.Name = "tableLayoutPanel_Download";
            this.tableLayoutPanel_Download.RowCount = 4;
            this.tableLayoutPanel_Download.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_Download.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Download.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_Download.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_Download.TabIndex = 0;
            // 
            // label_Download
            // 
            this.label_Download.AutoSize = true;
            this.label_Download.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.label_Download.Name = "label_Download";
            this.label_Download.Text = "Download-Liste";
            // 
            // tabelle_Download
            // 
            this.tabelle_Download.AllowUserToAddRows = false;
            this.tabelle_Download.AllowUserToDeleteRows = false;
            this.tabelle_Download.AllowUserToResizeRows = false;
            this.tabelle_Download.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabelle_Download.Name = "tabelle_Download";
            this.tabelle_Download.RowHeadersVisible = false;
            this.tabelle_Download.TabIndex = 0;
            // 
            // progressBar_Download
            // 
            this.progressBar_Download.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar_Download.Name = "progressBar_Download";
            this.progressBar_Download.Size = new System.Drawing.Size(280, 18);
            this.progressBar_Download.TabIndex = 1;
            // 
            // panel_Download_Knoepfe
            // 
            this.panel_Download_Knoepfe.AutoSize = true;
            this.panel_Download_Knoepfe.Controls.Add(this.button_Download);
            this.panel_Download_Knoepfe.Controls.Add(this.button_Abbrechen);
            this.panel_Download_Knoepfe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Download_Knoepfe.Name = "panel_Download_Knoepfe";
            this.panel_Download_Knoepfe.TabIndex = 2;
            // 
            // button_Download
            // 
            this.button_Download.Name = "button_Download";
            this.button_Download.Size = new System.Drawing.Size(120, 25);
            this.button_Download.TabIndex = 0;
            this.button_Download.Text = "Herunterladen";
            this.button_Download.Click += new System.EventHandler(this.button_Download_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Enabled = false;
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(120, 25);
            this.button_Abbrechen.TabIndex = 1;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.button_Abbrechen_Click);
            // 
            // label_StatusFoot
            // 
            this.label_StatusFoot.AutoSize = true;
            this.label_StatusFoot.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.label_StatusFoot.Name = "label_StatusFoot";
            this.label_StatusFoot.Text = "Status";
            // 
            // GUI_Haupt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.tableLayoutPanel_Haupt);
            this.Controls.Add(this.menuStrip_Haupt);
            this.MainMenuStrip = this.menuStrip_Haupt;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "GUI_Haupt";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 2, 16);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUATEREX FTP";
            this.Shown += new System.EventHandler(this.GUI_Haupt_Shown);
            // Angedockt wird vom letzten Element an: Titelleiste des IXRORA-Rahmens, Menü, dann der Inhalt
            this.Controls.SetChildIndex(this.menuStrip_Haupt, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel_Haupt, 0);
            this.tableLayoutPanel_Haupt.ResumeLayout(false);
            this.tableLayoutPanel_Haupt.PerformLayout();
            this.menuStrip_Haupt.ResumeLayout(false);
            this.menuStrip_Haupt.PerformLayout();
            this.panel_Filter.ResumeLayout(false);
            this.panel_Filter.PerformLayout();
            this.splitContainer_Pakete.Panel1.ResumeLayout(false);
            this.splitContainer_Pakete.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Pakete)).EndInit();
            this.splitContainer_Pakete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabelle)).EndInit();
            this.tableLayoutPanel_Download.ResumeLayout(false);
            this.tableLayoutPanel_Download.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabelle_Download)).EndInit();
            this.panel_Download_Knoepfe.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
