/*
 * Implements the main package window, which loads the console database, the catalogue and the
 * customer packages, filters them into the grid, downloads ticked packages and imports each
 * finished zip into the console database. Loading happens once in the Shown handler; the geladen
 * flag keeps filter controls from querying the grid before that. Downloads are queued in
 * button_Download_Click, and progress comes back through FTP.Code.PaketEvent. FTP_PaketEvent then
 * updates the arrow columns of both grids and triggers Paket_Importieren. The downloadZeilen map
 * links each zip name to its row in the download list, and the shared cancel_all_dls flag is set,
 * read and reset across the click handlers and the 404 event.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarlaBex;
using LanriRia;
using MibeNor;
using SYVOVEL._03Zusatzklassen;
using static SQL_Library.Typ;

namespace SYVOVEL
{
    /// <summary>
    /// Hauptfenster: Paketliste (Katalog des FTP-Servers und Kundenpakete unter home/) mit Quelle,
    /// Kategorie und Suche, Download-Liste, Menü und Statuszeilen. Die Auswahl der Quelle und der
    /// Kategorie steht in der Reihenfolge der Codes, die QUATEREX_DGV.Ansicht_Laden auswertet.
    /// </summary>
    public partial class GUI_Haupt : IXRORA_Form_LowSizable_WithBorder
    {
        // Neuanmeldung angefordert: Main zeigt danach wieder das Anmeldefenster
        public bool Relog = false;
        // Fehler beim Laden: Main bietet beim nächsten Durchlauf den Fehlerbericht an
        public bool ErrorOnLoading = false;

        /// <summary>
        /// Console database, created in GUI_Haupt_Shown and used afterwards by Paket_Importieren;
        /// it stays null until the window has been shown.
        /// </summary>
        private DB_QUATEREX DCDB;
        // Filter erst nach dem Laden der Paketliste auswerten
        private bool geladen = false;

        /// <summary>
        /// freiePakete and the licence setting are handed to the grid here, where the tick rule in
        /// tabelle_CellClick reads them back as _freiePakete and _lizenzPakete.
        /// </summary>
        public GUI_Haupt(string title, bool freiePakete)
        {
            InitializeComponent();
            Text = title;
            IXRORA_Label_Title.Text = title;
            // Registers this window as the main form in ti, whose status and info setters the
            // handlers below call.
            ti.formMain = this;

            tabelle.freiePakete = freiePakete;
            tabelle._lizenzPakete = ti.settings.LizenzOK;
            tabelle.DB_Item_Loaded += Tabelle_DB_Item_Loaded;
            tabelle.DB_Event += Tabelle_DB_Event;
            FTP.Code.PaketEvent += FTP_PaketEvent;
            // Unsubscribes on dispose, so a closed window (for example after Relog opens a new
            // one) no longer receives package events from the shared FTP code.
            Disposed += (sender, e) => FTP.Code.PaketEvent -= FTP_PaketEvent;

            comboBox_Kategorie1.SelectedIndex = 0;
            comboBox_Kategorie2.SelectedIndex = 0;
            comboBox_SuchEigenschaft.SelectedIndex = 0;

            // Position und Größe vom letzten Schließen (neueFensterPositionSpeichern)
            int x, y, breite, hoehe;
            // All four values must parse, or the window keeps its default start position; a
            // missing key or a non-numeric entry in any one of them skips the restore.
            if (int.TryParse(ti.settings.INI.IniReadValue("FTP", "Win_Pos_X", ""), out x)
                && int.TryParse(ti.settings.INI.IniReadValue("FTP", "Win_Pos_Y", ""), out y)
                && int.TryParse(ti.settings.INI.IniReadValue("FTP", "Win_Breite", ""), out breite)
                && int.TryParse(ti.settings.INI.IniReadValue("FTP", "Win_Hoehe", ""), out hoehe))
            {
                // Without Manual the form would place itself by its StartPosition and ignore the
                // location in Bounds.
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(x, y, breite, hoehe);
            }
        }

        /// <summary>
        /// Speichert Position und Größe des Fensters in der QUATEREX.ini (nach dem Schließen aufgerufen).
        /// </summary>
        public void neueFensterPositionSpeichern()
        {
            // When the window is maximised or minimised, RestoreBounds gives the normal size it
            // returns to, so the maximised size is not saved as the default.
            Rectangle position = WindowState == FormWindowState.Normal ? NormalBounds : RestoreBounds;
            ti.settings.INI.IniWriteValue("FTP", "Win_Pos_X", position.X.ToString());
            ti.settings.INI.IniWriteValue("FTP", "Win_Pos_Y", position.Y.ToString());
            ti.settings.INI.IniWriteValue("FTP", "Win_Breite", position.Width.ToString());
            ti.settings.INI.IniWriteValue("FTP", "Win_Hoehe", position.Height.ToString());
        }

        /// <summary>
        /// Lädt die Konsolen-Datenbank, den Paketkatalog und die Kundenpakete und zeigt die Auswahl an.
        /// </summary>
        private void GUI_Haupt_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting before the blocking load below starts.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            bool erfolg = false;
            try
            {
                ti.StatusFoot_SetText("Konsolen-Datenbank laden...");
                DCDB = new DB_QUATEREX(ti.settings.dbQUATEREX, ti.settings.dbQUATEREX_Kennwort);
                erfolg = DCDB.InitTable();
                // The call comes before && so the grid is still initialised when InitTable failed;
                // the combined result is false if either step failed.
                erfolg = tabelle.initDataTable(ti.settings.FTPDBLocalFilePath, "", DCDB) && erfolg;

                ti.StatusFoot_SetText("Kundenpakete laden...");
                tabelle.init_Kunden_Pakete(FTP.Code.get_Dir_Contents("home"));

                // Set before the first Ansicht_Laden so that later changes to the filter controls
                // refresh the view through Filter_Changed.
                geladen = true;
                erfolg = Ansicht_Laden() && erfolg;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "Fehler beim Laden des Hauptfensters");
                erfolg = false;
            }
            // Any failed step or exception marks the load as failed without closing the window.
            if (!erfolg)
            {
                ErrorOnLoading = true;
                ti.StatusFoot_SetText("Fehler beim Laden der Pakete! Bitte Log prüfen oder neu anmelden.");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Zeigt die Pakete der gewählten Quelle und Kategorie, die den Suchbegriff enthalten.
        /// </summary>
        internal bool Ansicht_Laden()
        {
            string kategorie1 = comboBox_Kategorie1.SelectedIndex.ToString();
            // A text equal to the placeholder EmptyText counts as an empty search, so the
            // placeholder itself is never searched for.
            string suchBegriff = textBox_Suche.Text == textBox_Suche.EmptyText ? "" : textBox_Suche.Text;

            bool erfolg = tabelle.Ansicht_Laden(kategorie1, comboBox_Kategorie2.SelectedIndex.ToString(), suchBegriff, comboBox_SuchEigenschaft.Text);
            // Index 4 of the first category box additionally switches the grid into KundenModus.
            if (kategorie1 == "4")
                tabelle.KundenModus(true);
            // Pakete, deren Download noch läuft, zeigen noch keinen Pfeil (Teildatei im Paket-Verzeichnis)
            foreach (string pfad in Properties.Settings.Default.DLListePfeilCheck)
                tabelle.updateDateiPfeil(pfad, 2);

            // The count is taken after filtering, so it shows only the rows currently visible.
            ti.InfoPakete_SetText(tabelle.Rows.Count + " Pakete (" + comboBox_Kategorie1.Text + ")");
            if (erfolg)
                ti.StatusFoot_SetText("Bereit");
            return erfolg;
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            // Ignores change events raised before loading, such as those from setting
            // SelectedIndex in the constructor.
            if (geladen)
                Ansicht_Laden();
        }

        private void textBox_Suche_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Filter_Changed(sender, e);
        }

        /// <summary>
        /// With count 230 the text is written at 0, 50, 100, 150, 200 and 230; the last call always
        /// shows the final total even when it is not a multiple of 50.
        /// </summary>
        private void Tabelle_DB_Item_Loaded(int current, int count)
        {
            // nur alle 50 Pakete neu zeichnen, sonst bremst die Anzeige das Laden
            if (current % 50 == 0 || current == count)
                ti.InfoPakete_SetText("Pakete laden: " + current + " / " + count, true);
        }

        private void Tabelle_DB_Event(string text)
        {
            ti.StatusFoot_SetText(text);
            // Forces the status label to repaint at once, because the loading that raises these
            // events blocks the message loop.
            label_StatusFoot.Update();
        }

        /// <summary>
        /// Ein Klick in die Spalte "A" hakt das Paket an oder ab; flach gezeichnete Kästchen
        /// (DataGridView_Fill: nicht freigegeben, schon geladen, lizenzpflichtig ohne Lizenz) sind nicht wählbar.
        /// </summary>
        private void tabelle_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (index -1) and clicks outside the checkbox column are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || tabelle.Columns[e.ColumnIndex].Name != "chkbox")
                return;
            DataGridViewRow zeile = tabelle.Rows[e.RowIndex];
            DataGridViewCheckBoxCell haken = (DataGridViewCheckBoxCell)zeile.Cells["chkbox"];
            // die Regel, nach der DataGridView_Fill das Kästchen flach zeichnet (Monos DataGridViewCheckBoxCell behält FlatStyle nicht)
            Paket paket = tabelle.getFtpPaketbyIDX(Convert.ToInt32(zeile.Cells["IDX"].Value));
            // && binds tighter than ||, so the click is ignored when the package is not free and
            // free packages were not granted, when DLint is 0, or when it is paid and there is no
            // licence; a paid package with a licence and DLint 1 passes.
            if (!paket._Paket.FreiePakete && !tabelle._freiePakete || Convert.ToInt32(zeile.Cells["DLint"].Value) == 0
                || paket._Paket.Lizenztyp == "Kostenpflichtig" && !tabelle._lizenzPakete)
                return;

            // Convert.ToBoolean(null) yields false, so a cell with no value becomes ticked on the
            // first click.
            bool angehackt = !Convert.ToBoolean(haken.Value);
            haken.Value = angehackt;
            tabelle.Set_Paket_Angehackt(angehackt, zeile.Cells["IDX"].Value.ToString());
            zeile.DefaultCellStyle.BackColor = angehackt ? Color.LightGray : Color.Empty;
        }

        #region Download

        // Zeile der Download-Liste je Zip-Datei
        private Dictionary<string, int> downloadZeilen = new Dictionary<string, int>();

        /// <summary>
        /// Lädt die angehakten Pakete der Ansicht in das Paket-Verzeichnis; Code_FTP2 meldet den
        /// Verlauf über PaketEvent.
        /// </summary>
        private void button_Download_Click(object sender, EventArgs e)
        {
            List<Paket> pakete = new List<Paket>();
            foreach (DataGridViewRow zeile in tabelle.Rows)
            {
                if (Convert.ToBoolean(zeile.Cells["chkbox"].Value))
                    pakete.Add(tabelle.getFtpPaket(zeile.Index));
            }
            if (pakete.Count == 0)
            {
                ti.StatusFoot_SetText("Keine Pakete angehakt!");
                return;
            }

            // Clears an earlier cancel request before new downloads are queued.
            FTP.Code.cancel_all_dls = false;
            button_Download.Enabled = false;
            button_Abbrechen.Enabled = true;
            progressBar_Download.Value = 0;
            // Maximum and Value start at 0 here; downloadPaket receives the bar with each queued
            // package.
            progressBar_Download.Maximum = 0;
            GUI_Haupt_Code.TabelleDownloadInit(tabelle_Download, pakete.Count);
            downloadZeilen.Clear();

            for (int i = 0; i < pakete.Count; i++)
            {
                Paket paket = pakete[i];
                // Keyed by zip name; if two ticked packages share a zip name, the later row index
                // replaces the earlier one.
                downloadZeilen[paket._Paket.Zipdatei] = i;
                tabelle_Download.Rows[i].Cells[0].Value = true;
                tabelle_Download.Rows[i].Cells[0].ToolTipText = paket._Paket.Zipdatei;
                // Backslashes become forward slashes before the path is stored; Ansicht_Laden
                // reads this list again to mark running downloads.
                Properties.Settings.Default.DLListePfeilCheck.Add(paket._Paket.PfadFTP.Replace(@"\", @"/"));
                FTP.Code.downloadPaket(paket, Path.Combine(ti.settings.dlPath, paket._Paket.Zipdatei), progressBar_Download);
            }
            ti.StatusFoot_SetText(pakete.Count + " Pakete zum Download eingereiht");
        }

        private void button_Abbrechen_Click(object sender, EventArgs e)
        {
            FTP.Code.cancel_all_dls = true;
            button_Abbrechen.Enabled = false;
            ti.StatusFoot_SetText("Downloads werden abgebrochen...");
        }

        /// <summary>
        /// Codes von Code_FTP2: 2 gestartet, 1010 verschieben, 0 fertig, 1 Fehler, 1604 abgebrochen,
        /// 404 alle Downloads beendet. Der Start (2) kommt aus dem Download-Thread.
        /// </summary>
        private void FTP_PaketEvent(int returncode, Paket paket)
        {
            // Events raised on the download thread are posted to the UI thread; BeginInvoke
            // returns at once, so the download thread does not wait for the grid update.
            if (InvokeRequired)
            {
                BeginInvoke(new Code_FTP2.EventDelegate(FTP_PaketEvent), returncode, paket);
                return;
            }

            string zip = paket._Paket.Zipdatei;
            switch (returncode)
            {
                case 2:
                    ti.StatusFoot_SetText("Download gestartet: " + zip);
                    break;

                case 1010:
                    ti.StatusFoot_SetText("Download wird verschoben: " + zip);
                    break;

                case 0:
                    // Besides the arrows, case 0 marks the package as downloaded, blocks its rows
                    // from being ticked again and then imports the zip synchronously on the UI
                    // thread.
                    tabelle.updateDateiPfeil(zip, 0);
                    DownloadListe_Pfeil(zip, "DL", 0);
                    tabelle.Set_Paket_DL(true, paket._Paket.IDX.ToString());
                    // heruntergeladene Pakete sind nicht mehr wählbar (DLint 0 wie in DataGridView_Fill)
                    foreach (DataGridViewRow zeile in tabelle.Rows)
                    {
                        // Every row with the same zip name is blocked, since several grid rows can
                        // point to one zip.
                        if (zeile.Cells["Zipdatei"].Value.ToString() == zip)
                            zeile.Cells["DLint"].Value = 0;
                    }
                    ti.StatusFoot_SetText("Download fertig, Import in die Konsole: " + zip);
                    Paket_Importieren(zip);
                    break;

                case 1:
                    tabelle.updateDateiPfeil(zip, 3);
                    DownloadListe_Pfeil(zip, "DL", 3);
                    ti.StatusFoot_SetText("Download fehlgeschlagen: " + zip);
                    break;

                case 1604:
                    tabelle.updateDateiPfeil(zip, 3);
                    DownloadListe_Pfeil(zip, "DL", 3);
                    ti.StatusFoot_SetText("Download abgebrochen: " + zip);
                    break;

                case 404:
                    // 404 ends the whole batch, so all ticks and highlight colours are cleared and
                    // the buttons return to their idle state.
                    tabelle.clear_angehakte();
                    foreach (DataGridViewRow zeile in tabelle.Rows)
                    {
                        zeile.Cells["chkbox"].Value = false;
                        zeile.DefaultCellStyle.BackColor = Color.Empty;
                    }
                    tabelle.Invalidate();
                    button_Download.Enabled = true;
                    button_Abbrechen.Enabled = false;
                    // The flag is read for the message before it is reset on the next lines.
                    ti.StatusFoot_SetText(FTP.Code.cancel_all_dls ? "Downloads abgebrochen" : "Alle Downloads beendet");
                    // sonst bricht auch der nächste Katalog-Download der Anmeldung ab
                    FTP.Code.cancel_all_dls = false;
                    break;
            }
        }

        /// <summary>
        /// Trägt das heruntergeladene Paket in die Konsolen-Datenbank ein, außer die Konsole hat
        /// ID und Version schon, und zeigt das Ergebnis in der Spalte K.
        /// </summary>
        private void Paket_Importieren(string zip)
        {
            // Starts as 3 (failure) and becomes 0 only if the package is already present or the
            // import succeeds; an exception leaves it at 3.
            int pfeil = 3;
            try
            {
                TabellePaket dsPaket = new TabellePaket();
                // Reads the package data from the downloaded zip, using a temporary folder; if
                // this returns false, no database step runs and the arrow stays 3.
                if (QUATEREX_FTP.GetDs_fromPaket(Path.Combine(ti.settings.dlPath, zip), DRANODOR_File.userTmp_getVerzeichnis("QUATEREX"), ref dsPaket))
                {
                    // A result of 0 means the console already holds this ID and version, so the
                    // import is skipped and the arrow still shows success.
                    if (DCDB.Paket_Check_ID(dsPaket.ID, dsPaket.Version) == 0)
                    {
                        pfeil = 0;
                    }
                    else
                    {
                        // Opens a connection only for this import and closes it directly
                        // afterwards.
                        SQLiteConnection verbindung = DCDB.DB_oeffnen();
                        if (DCDB.Paket_importieren(dsPaket, verbindung))
                            pfeil = 0;
                        DCDB.DB_schließen(verbindung);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "Import in die Konsole: " + zip);
            }
            // Runs after the try block too, so the arrows in both grids are updated even when the
            // import threw.
            tabelle.updateDatenbankPfeil(zip, pfeil);
            DownloadListe_Pfeil(zip, "DB", pfeil);
            ti.StatusFoot_SetText(pfeil == 0 ? "Paket in der Konsole: " + zip : "Import in die Konsole fehlgeschlagen: " + zip);
        }

        private void DownloadListe_Pfeil(string zip, string spalte, int pfeil)
        {
            int zeile;
            // Zips not started from this window's last batch have no entry and are skipped.
            if (downloadZeilen.TryGetValue(zip, out zeile))
                tabelle_Download.Rows[zeile].Cells[spalte].Value = tabelle.getDateiPfeil(pfeil);
        }

        #endregion

        #region Menü

        private void menu_CSV_Export_Click(object sender, EventArgs e)
        {
            GUI_Haupt_Code.getPaketCSV();
        }

        private void menu_Lizenzvereinbarung_Click(object sender, EventArgs e)
        {
            GUI_Haupt_Code.dl_lic_file();
        }

        private void menu_Datei_Hochladen_Click(object sender, EventArgs e)
        {
            GUI_Haupt_Code.Datei_Upload();
        }

        private void menu_Neu_Anmelden_Click(object sender, EventArgs e)
        {
            // Set before Close so the caller can tell a re-login apart from a plain exit.
            Relog = true;
            Close();
        }

        private void menu_Beenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menu_Paket_Anfrage_Click(object sender, EventArgs e)
        {
            using (var anfrage = new _02GUI.Sub.GUI_PacketRequest())
                anfrage.ShowDialog(this);
        }

        private void menu_Einstellungen_Click(object sender, EventArgs e)
        {
            using (var einstellungen = new Hauptfenster.Subfenster.GUI_EinstellungenFenster())
                einstellungen.ShowDialog(this);
        }

        private void menu_Fehlerbericht_Click(object sender, EventArgs e)
        {
            GUI_Haupt_Code.send_Report();
        }

        private void menu_Update_Click(object sender, EventArgs e)
        {
            // Passes the database path, its password and the download path as one string joined by
            // single spaces, together with the download progress bar.
            DRANODOR_Update.update("dkf", ti.settings.dbQUATEREX + " " + ti.settings.dbQUATEREX_Kennwort + " " + ti.settings.dlPath, progressBar_Download);
        }

        private void menu_Info_Click(object sender, EventArgs e)
        {
            GUI_Haupt_Code.Info_Zeigen();
        }

        #endregion
    }
}
