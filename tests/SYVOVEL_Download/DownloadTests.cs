using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SQL_Library;
using SYVOVEL;
using Xunit;

namespace Tests.SYVOVEL_Download
{
    /// <summary>
    /// Die Arbeiten des Hauptfensters gegen den FTP-Stand-in: Download angehakter Pakete in das
    /// Paket-Verzeichnis und die Konsolen-Datenbank, CSV-Export, Lizenzvereinbarung, Datei-Upload.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own
        /// DownloadUmgebung; Dispose restores settings and removes the temp folders.
        /// </summary>
        private readonly DownloadUmgebung u = new DownloadUmgebung();

        public void Dispose()
        {
            u.Dispose();
        }

        private int InDerKonsole(string id)
        {
            // Opens the console database again from its file and counts the entries with the given
            // ID; 0 means the package was never entered.
            DB_QUATEREX konsole = new DB_QUATEREX(ti.settings.dbQUATEREX, "");
            Assert.True(konsole.InitTable());
            return konsole.ListGesamt.Count(p => p.TypSQLPaket.ID == id);
        }

        [Fact]
        public void Angehaktes_Paket_landet_im_Paketordner_und_in_der_Konsole()
        {
            using (Hauptfenster h = new Hauptfenster())
            {
                h.Anhaken("7-Zip_01.zip");
                Assert.True(h.Angehakt("7-Zip_01.zip"));
                h.Herunterladen();

                // The exact sequence is one start, one success, then the end marker.
                Assert.Equal(new[] { 2, 0, 404 }, h.Ereignisse);
                FileInfo datei = new FileInfo(Path.Combine(u.Pfad("Pakete"), "7-Zip_01.zip"));
                // The file on disk must have the size the catalog row shows.
                Assert.Equal(Convert.ToInt64(h.Zeile("7-Zip_01.zip").Cells["Dateigröße"].Value), datei.Length);
                ProgressBar balken = (ProgressBar)h.Fenster.Controls.Find("progressBar_Download", true)[0];
                // A single download shows progress in percent, up to 100; the MULTIDL test below
                // counts one step per package instead.
                Assert.Equal(100, balken.Maximum);
                Assert.Equal(100, balken.Value);

                // K-Stand 0: die Konsole hat ID und Version des Katalogs
                DB_QUATEREX konsole = new DB_QUATEREX(ti.settings.dbQUATEREX, "");
                konsole.InitTable();
                Assert.Equal(0, konsole.Paket_Check_ID("QX-0001", "1.0"));
                // After download and entry, both status columns of the row are filled, and the
                // first row of the download list gets its DB marker too.
                Assert.NotNull(h.Zeile("7-Zip_01.zip").Cells["DL"].Value);
                Assert.NotNull(h.Zeile("7-Zip_01.zip").Cells["DB"].Value);
                Assert.NotNull(h.Fenster.Tabelle_Download.Rows[0].Cells["DB"].Value);

                // Haken gelöscht, das heruntergeladene Paket ist nicht mehr wählbar, keine Pfade mehr in der Liste
                Assert.False(h.Angehakt("7-Zip_01.zip"));
                // Clicking again does not set the tick back on a package that is already
                // downloaded.
                h.Anhaken("7-Zip_01.zip");
                Assert.False(h.Angehakt("7-Zip_01.zip"));
                Assert.Empty(global::SYVOVEL.Properties.Settings.Default.DLListePfeilCheck);
            }
        }

        [Fact]
        public void Fehlende_Datei_auf_dem_Server_meldet_1_und_zeigt_den_Fehlerpfeil()
        {
            using (Hauptfenster h = new Hauptfenster())
            {
                h.Anhaken("PDF_Reader_01.zip");
                h.Herunterladen();

                // The missing file gives 1 where a success gives 0. No file is saved, and only the
                // DL column gets a marker.
                Assert.Equal(new[] { 2, 1, 404 }, h.Ereignisse);
                Assert.False(File.Exists(Path.Combine(u.Pfad("Pakete"), "PDF_Reader_01.zip")));
                Assert.NotNull(h.Zeile("PDF_Reader_01.zip").Cells["DL"].Value);
                Assert.Null(h.Zeile("PDF_Reader_01.zip").Cells["DB"].Value);
                // A failed download leaves no console entry for the package.
                Assert.Equal(0, InDerKonsole("QX-0008"));
            }
        }

        [Fact]
        public void MULTIDL_laedt_gleichzeitig_je_Paket_ein_Schritt()
        {
            // MULTIDL is written to the INI file before the window is created.
            ti.settings.INI.IniWriteValue("FTP", "MULTIDL", "TRUE");
            using (Hauptfenster h = new Hauptfenster())
            {
                h.Anhaken("Signaturen_01.zip");
                h.Anhaken("WinUpdate_Konfig_02.zip");
                h.Herunterladen();

                // Both packages start before either one finishes, so 2, 2 comes before 0, 0.
                Assert.Equal(new[] { 2, 2, 0, 0, 404 }, h.Ereignisse);
                ProgressBar balken = (ProgressBar)h.Fenster.Controls.Find("progressBar_Download", true)[0];
                Assert.Equal(2, balken.Maximum);
                Assert.Equal(2, balken.Value);
                // jedes Paket über eine eigene Verbindung: beide ganz, wie auf dem Server
                string server = Path.Combine(Environment.GetEnvironmentVariable("QUATEREX_FTP_ROOT") ?? "/tmp/quaterex-ftp", DownloadUmgebung.Frei, "Pakete");
                foreach (string zip in new[] { "Signaturen_01.zip", "WinUpdate_Konfig_02.zip" })
                    Assert.Equal(File.ReadAllBytes(Path.Combine(server, zip)), File.ReadAllBytes(Path.Combine(u.Pfad("Pakete"), zip)));
                // The sum counts the entries for both IDs together; 2 is expected.
                Assert.Equal(2, InDerKonsole("QX-0004") + InDerKonsole("QX-0010"));
            }
        }

        [Fact]
        public void local_dl_laedt_ueber_den_Temp_Ordner()
        {
            ti.settings.local_dl = true;
            using (Hauptfenster h = new Hauptfenster())
            {
                // der Katalog nennt keine Größe, und nach dem Anhaken legt ein anderer Download die Datei an
                h.Zeile("Signaturen_01.zip").Cells["Dateigröße"].Value = 0;
                h.Anhaken("Signaturen_01.zip");
                File.WriteAllText(Path.Combine(u.Pfad("Pakete"), "Signaturen_01.zip"), "alt");
                h.Herunterladen();

                // With local_dl, code 1010 comes between start and success, and the old "alt" file
                // is replaced by the server content.
                Assert.Equal(new[] { 2, 1010, 0, 404 }, h.Ereignisse);
                string server = Path.Combine(Environment.GetEnvironmentVariable("QUATEREX_FTP_ROOT") ?? "/tmp/quaterex-ftp", DownloadUmgebung.Frei, "Pakete");
                Assert.Equal(File.ReadAllBytes(Path.Combine(server, "Signaturen_01.zip")), File.ReadAllBytes(Path.Combine(u.Pfad("Pakete"), "Signaturen_01.zip")));
                // No copy of the package stays behind in the system temp folder.
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "Signaturen_01.zip")));
                Assert.Equal(1, InDerKonsole("QX-0004"));
            }
        }

        [Fact]
        public void Abbrechen_beendet_laufenden_und_wartenden_Download()
        {
            using (Hauptfenster h = new Hauptfenster())
            {
                h.Anhaken("Firefox_ESR_03.zip");
                h.Anhaken("WinUpdate_Konfig_02.zip");
                h.Herunterladen(() =>
                {
                    // Cancel is clicked only after the first start code, so one download is
                    // running and one is waiting.
                    Assert.True(DownloadUmgebung.Warten(() => { lock (h.Ereignisse) return h.Ereignisse.Contains(2); }));
                    h.Knopf("button_Abbrechen").PerformClick();
                });

                // Each package reports 1604 after its start, the waiting one included, and nothing
                // reaches the console.
                Assert.Equal(new[] { 2, 1604, 2, 1604, 404 }, h.Ereignisse);
                Assert.Equal(0, InDerKonsole("QX-0003") + InDerKonsole("QX-0010"));
                Assert.Equal("Downloads abgebrochen", h.Fenster.Label_StatusFoot.Text);
                Assert.False(h.Knopf("button_Abbrechen").Enabled);
            }
            // Neu anmelden: der Katalog wird wieder ganz geladen
            u.KatalogLaden();
            using (Hauptfenster h = new Hauptfenster())
                Assert.Equal(10, h.Fenster.Tabelle.Rows.Count);
        }

        [Fact]
        public void Paket_mit_gleicher_ID_und_Version_wird_nicht_doppelt_eingetragen()
        {
            // QX-0002 in version 1.2 is entered beforehand. Downloading the same ID and version
            // still ends with 0 but leaves a single entry.
            new DB_QUATEREX(ti.settings.dbQUATEREX, "").Paket_Insert(new global::SQL_Library.Typ.TabellePaket { Name = "Notepad++", ID = "QX-0002", Version = "1.2", Datum = DateTime.Now });
            using (Hauptfenster h = new Hauptfenster())
            {
                h.Anhaken("Notepad_02.zip");
                h.Herunterladen();

                Assert.Equal(new[] { 2, 0, 404 }, h.Ereignisse);
                Assert.Equal(1, InDerKonsole("QX-0002"));
                Assert.NotNull(h.Zeile("Notepad_02.zip").Cells["DB"].Value);
            }
        }

        /// <summary>
        /// Builds a small SQLite catalog with a name containing a comma and a semicolon, a name
        /// containing CR LF, and a NULL note, to exercise the CSV cleaning.
        /// </summary>
        private string Beispielkatalog()
        {
            string katalog = Path.Combine(u.Ordner, "Beispiel.dkidb");
            SQL_Main.CreateFile(katalog);
            SQLiteConnection verbindung = SQL_Main.Open(katalog, "");
            SQLiteCommand befehl = new SQLiteCommand(verbindung);
            befehl.CommandText = "CREATE TABLE Pakete (IDX INTEGER, Softwarename TEXT, Hinweise TEXT)";
            befehl.ExecuteNonQuery();
            // SQLite's || with char(13) and char(10) puts a real CR LF inside the value.
            befehl.CommandText = "INSERT INTO Pakete VALUES (1, 'Zip, Packer; neu', NULL), (2, 'Zeile1' || char(13) || char(10) || 'Zeile2', 'x')";
            befehl.ExecuteNonQuery();
            SQL_Main.Close(verbindung);
            return katalog;
        }

        [Fact]
        public void CSV_Export_des_Katalogs()
        {
            ti.settings.FTPDBLocalFilePath = Beispielkatalog();
            string csv = Path.Combine(u.Ordner, "Paket_DB_export.csv");
            using (DialogBenutzer benutzer = new DialogBenutzer(csv))
            {
                GUI_Haupt_Code.getPaketCSV();
                // The only message box is the confirmation naming the CSV path.
                Assert.Equal(new[] { "CSV-Export Datei:" + csv + " erstellt." }, benutzer.Meldungen);
            }
            // Commas and semicolons become spaces ("Zip, Packer; neu" turns into "Zip  Packer
            // neu"), line breaks are removed, and NULL becomes "kein Wert"; row 2 comes before row
            // 1.
            Assert.Equal(new[] { "IDX,Softwarename,Hinweise", "2,Zeile1Zeile2,x", "1,Zip  Packer  neu,kein Wert" }, File.ReadAllLines(csv));
        }

        [Fact]
        public void CSV_Export_in_gesperrte_Datei_meldet_den_Zugriffsfehler()
        {
            ti.settings.FTPDBLocalFilePath = Beispielkatalog();
            string csv = Path.Combine(u.Ordner, "offen.csv");
            File.WriteAllText(csv, "alt");
            // The file is held open for reading with FileShare.Read, so no writer can open it
            // while the export runs.
            using (new FileStream(csv, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (DialogBenutzer benutzer = new DialogBenutzer(csv))
            {
                GUI_Haupt_Code.getPaketCSV();
                // The access error is among the collected messages, and the file keeps its old
                // content.
                Assert.Contains("Zugriff zur Datei ixrora aktuell nicht möglich!", benutzer.Meldungen);
            }
            Assert.Equal("alt", File.ReadAllText(csv));
        }

        [Fact]
        public void Lizenzvereinbarung_wird_gespeichert()
        {
            string pdf = Path.Combine(u.Ordner, "Vereinbarung.pdf");
            using (new DialogBenutzer(pdf))
                GUI_Haupt_Code.dl_lic_file();

            // The saved file starts with the PDF header and has the same size as the file on the
            // server.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            Assert.Equal((long)FTP.Code.client.GetFileSize("QUATEREX-PAKETE (lizenzpflichtige Software)/Vereinbarung.pdf"), new FileInfo(pdf).Length);
            // After the download, the INI key license_dl reads "false".
            Assert.Equal("false", ti.settings.INI.IniReadValue("FTP", "license_dl", ""));
        }

        [Fact]
        public void Upload_landet_mit_der_Anmeldung_in_home()
        {
            string name = "Upload_" + Guid.NewGuid().ToString("N") + ".txt";
            string datei = Path.Combine(u.Ordner, name);
            File.WriteAllText(datei, "Hallo Server");
            // die INI-Schlüssel der alten Fassung tragen keine gültige Anmeldung
            ti.settings.INI.IniWriteValue("FTP", "User", "niemand");
            // FTP.Code also gets a user that cannot log in, and its connection is dropped. The
            // upload reaches home only if it logs in again with the username and pw that
            // DownloadUmgebung put into ti.settings.
            FTP.Code.setCreds("niemand", "");
            FTP.Code.client.Disconnect();
            try
            {
                using (new DialogBenutzer(datei))
                    GUI_Haupt_Code.Datei_Upload();

                Assert.True((bool)FTP.Code.client.FileExists("home/" + name));
                Assert.Equal(new FileInfo(datei).Length, (long)FTP.Code.client.GetFileSize("home/" + name));
            }
            finally
            {
                // The working credentials are restored before FileExists, so the cleanup can
                // connect.
                FTP.Code.setCreds(DownloadUmgebung.Benutzer, DownloadUmgebung.Kennwort);
                if ((bool)FTP.Code.client.FileExists("home/" + name))
                    FTP.Code.client.DeleteFile("home/" + name);
            }
        }

        [Fact]
        public void Code_FTP_und_DKSFTP_melden_Fehler_ohne_Statuscode()
        {
            // eine Adresse, zu der keine Anfrage gebaut werden kann: keine WebException, kein FTP-Statuscode
            string adresse = "kein-ftp://127.0.0.1/";
            // The target path is never reached, because both downloads fail before any transfer.
            string ziel = u.Pfad("Pakete/a.zip");

            Code_FTP ftp = new Code_FTP();
            ftp.setServerAdress(adresse);
            ftp.setCreds(DownloadUmgebung.Benutzer, DownloadUmgebung.Kennwort);
            var codes = new List<int>();
            ftp.PaketEvent += (code, paket) => { lock (codes) codes.Add(code); };
            // The download runs off the calling thread, hence the wait for 404. The sequence 2, 1,
            // 404 is start, failure, end, with no extra code.
            ftp.downloadPaket(new Paket { _Paket = new Typ.TabelleFtpPakete { PfadFTP = "a.zip" } }, ziel, new ProgressBar());
            Assert.True(DownloadUmgebung.Warten(() => { lock (codes) return codes.Contains(404); }, 30000));
            Assert.Equal(new[] { 2, 1, 404 }, codes);

            DKSFTP dks = new DKSFTP();
            dks.Anmelde_Daten_setzen(adresse, DownloadUmgebung.Benutzer, DownloadUmgebung.Kennwort);
            var dksCodes = new List<int>();
            dks.PaketEvent += (code, paket) => { lock (dksCodes) dksCodes.Add(code); };
            // DKSFTP uses its own codes: 1 twice and then 4, which ends its run and is waited for
            // below.
            dks.Paket_runterladen(new Typ.TabelleFtpPakete { PfadFTP = "a.zip" }, ziel);
            Assert.True(DownloadUmgebung.Warten(() => { lock (dksCodes) return dksCodes.Contains(4); }, 30000));
            Assert.Equal(new[] { 1, 1, 4 }, dksCodes);
        }

        [Fact]
        public void DKSFTP_laedt_Binaerdatei_unveraendert_hoch()
        {
            string name = "Upload_" + Guid.NewGuid().ToString("N") + ".zip";
            string datei = Path.Combine(u.Ordner, name);
            // Every byte from 0 to 255 occurs once, so any text-mode change to line endings or
            // encoding would alter the server copy.
            File.WriteAllBytes(datei, Enumerable.Range(0, 256).Select(i => (byte)i).ToArray());
            DKSFTP dks = new DKSFTP();
            dks.Anmelde_Daten_setzen("ftp://127.0.0.1/", DownloadUmgebung.Benutzer, DownloadUmgebung.Kennwort);
            dks.Datei_Hochladen(datei, "home");

            // The upload is checked on the server's disk under QUATEREX_FTP_ROOT, not through FTP.
            string server = Path.Combine(Environment.GetEnvironmentVariable("QUATEREX_FTP_ROOT") ?? "/tmp/quaterex-ftp", "home", name);
            Assert.Equal(File.ReadAllBytes(datei), File.ReadAllBytes(server));
            // The uploaded file is removed directly on disk so no test file stays in home.
            File.Delete(server);
        }
    }
}
