/*
 * Drives the login two ways: through the real GUI_Login window, with a typed password and a button
 * click, and by calling GUI_Login_Code's checks one by one. The constructor records the previous
 * contents of QUATEREX.ini and whether the DRANODOR folder existed, and disconnects the static FTP
 * client so no earlier connection carries over. Dispose restores both, deleting the ini if none
 * existed and the folder only if a test created it, then disposes the shared environment. xUnit
 * builds a fresh instance for each test, so this set-up and clean-up wraps every test.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using LanriRia;
using SYVOVEL;
using SYVOVEL._02GUI.Sub;
using Xunit;

namespace Tests.SYVOVEL
{
    /// <summary>
    /// Die Anmeldung gegen den FTP-Stand-in: im Anmeldefenster wie vom Benutzer, und die Prüfungen
    /// von GUI_Login_Code, auf denen sie beruht.
    /// </summary>
    public class AnmeldungTests : IDisposable
    {
        private readonly SyvovelUmgebung u = new SyvovelUmgebung();
        // Die Lizenzanmeldung schreibt [Lizenz] in die QUATEREX.ini neben dem Einstiegsprogramm (hier dem Testläufer)
        private readonly string lizenzIni = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "QUATEREX.ini");
        /// <summary>
        /// Null when no QUATEREX.ini existed before the test; Dispose then deletes the file instead
        /// of rewriting it.
        /// </summary>
        private readonly string lizenzIniAlt;
        // Ordner der Einstellungsdatei vom Server (CommonApplicationData)
        private readonly string dranodor = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DRANODOR");
        private readonly bool dranodorDa;

        public AnmeldungTests()
        {
            lizenzIniAlt = File.Exists(lizenzIni) ? File.ReadAllText(lizenzIni) : null;
            dranodorDa = Directory.Exists(dranodor);
            FTP.Code.client.Disconnect();
        }

        public void Dispose()
        {
            if (lizenzIniAlt == null)
                File.Delete(lizenzIni);
            else
                File.WriteAllText(lizenzIni, lizenzIniAlt);
            if (!dranodorDa && Directory.Exists(dranodor))
                Directory.Delete(dranodor, true);
            u.Dispose();
        }

        /// <summary>
        /// Öffnet das Anmeldefenster, trägt das Kennwort ein, klickt OK und wartet auf das Ende der Anmeldung.
        /// </summary>
        private static GUI_Login Anmelden(string kennwort)
        {
            // Before typing, this waits for OK to become enabled and checks that the user name
            // field arrives prefilled with SyvovelUmgebung.Benutzer. After the click it waits up
            // to 60 seconds for one of two outcomes: OK enabled again, which the failed-login test
            // relies on, or the window disposed, as on success.
            GUI_Login fenster = new GUI_Login("Test");
            fenster.Show();
            Button ok = SyvovelUmgebung.Element<Button>(fenster, "GUI_Login_Button_OK");
            Assert.True(SyvovelUmgebung.Warten(() => ok.Enabled));
            Assert.Equal(SyvovelUmgebung.Benutzer, SyvovelUmgebung.Element<TextBox>(fenster, "GUI_Login_Textbox_Benutzername").Text);
            SyvovelUmgebung.Element<TextBox>(fenster, "GUI_Login_Textbox_Passwort").Text = kennwort;
            ok.PerformClick();
            Assert.True(SyvovelUmgebung.Warten(() => ok.Enabled || fenster.IsDisposed, 60000));
            return fenster;
        }

        [Fact]
        public void Beispielnutzer_meldet_sich_an_laedt_den_Katalog_Lizenzanmeldung_abgelehnt()
        {
            // Set to true first, so that the false asserted afterwards shows the login itself
            // cleared it.
            ti.settings.LizenzOK = true;
            // Datenverbindung aus den Einstellungen: der Katalog kommt aktiv
            ti.settings.FTP_CON_TYP = FluentFTP.FtpDataConnectionType.AutoActive;
            GUI_Login fenster = Anmelden(SyvovelUmgebung.Kennwort);
            Assert.Equal(FluentFTP.FtpDataConnectionType.AutoActive, FTP.Code.get_DataConnection_type());

            Assert.True(fenster.Login_OK && fenster.FileDL && fenster.DBokay);
            Assert.True(fenster.IsDisposed);
            // Zugangstest 1 vorhanden: erweiterte Rechte, aber keine Lizenzdaten auf dem Server
            Assert.True(fenster.freiePakete);
            Assert.False(ti.settings.LizenzOK);
            Assert.Equal("3", new DRANODORIniFile(lizenzIni).IniReadValue("Lizenz", "LogonError", ""));

            DataTable katalog = GUI_Haupt_Code.getPaketDataTable();
            Assert.Equal(10, katalog.Rows.Count);
            // A successful login stores the user and a catalog download date in the settings ini;
            // the failed-login test expects User to stay empty.
            Assert.Equal(SyvovelUmgebung.Benutzer, ti.settings.INI.IniReadValue("FTP", "User", ""));
            Assert.NotEqual("", ti.settings.INI.IniReadValue("FTP", "FTP_DB_DL_Date", ""));
        }

        [Fact]
        public void Falsches_Kennwort_wird_mit_Meldung_abgewiesen()
        {
            GUI_Login fenster = Anmelden("falsch");
            try
            {
                // A rejected login leaves the window open, which is why the finally block closes
                // it.
                Assert.False(fenster.IsDisposed);
                Assert.False(fenster.FileDL || fenster.DBokay);
                Assert.Equal("Anmelde-Daten falsch bitte prüfen!", fenster.Label_StatusFoot.Text);
                Assert.False(File.Exists(ti.settings.FTPDBLocalFilePath));
                Assert.Equal("", ti.settings.INI.IniReadValue("FTP", "User", ""));
            }
            finally
            {
                fenster.Close();
            }
        }

        [Fact]
        public void Zugangspruefungen_und_fehlende_Dateien()
        {
            // der Port aus den Einstellungen: wo kein Server lauscht, keine Anmeldung
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            ti.settings.FTP_Port = ((IPEndPoint)frei.LocalEndpoint).Port.ToString();
            frei.Stop();
            GUI_Login_Code.set_login_settings(SyvovelUmgebung.Benutzer, SyvovelUmgebung.Kennwort);
            Assert.False(GUI_Login_Code.check_credentials());
            // die gescheiterte Verbindungsprüfung lässt die Anmeldedaten stehen
            Assert.False(GUI_Login_Code.check_connection());
            // Only the client's port is reset, not the settings, so check_filedl succeeds with the
            // credentials left over from the failed check.
            FTP.Code.client.Port = 21;
            Assert.True(GUI_Login_Code.check_filedl());

            // The settings port and credentials are applied again before connecting, so the
            // following checks run on the normal path.
            ti.settings.FTP_Port = "21";
            GUI_Login_Code.set_login_settings(SyvovelUmgebung.Benutzer, SyvovelUmgebung.Kennwort);
            // a_con runs on a pool thread and the test blocks on its result; the host is expected
            // to be the loopback address.
            Assert.Equal("127.0.0.1", System.Threading.Tasks.Task.Run(() => FTP.Code.a_con()).Result.Host);
            Assert.True(GUI_Login_Code.connect());
            Assert.True(GUI_Login_Code.check_credentials());
            Assert.True(GUI_Login_Code.check_filedl());
            Assert.True(GUI_Login_Code.check_permission());

            // ohne Zugangstest-Datei nur freie Pakete, ohne Katalog keine Anmeldung
            ti.settings.TestPath1 = "fehlt/Zugangstest.txt";
            Assert.False(GUI_Login_Code.check_permission());
            ti.settings.FTP_DB_Filepath = "fehlt/QUATEREX_Export.dkidb";
            Assert.False(GUI_Login_Code.check_filedl());

            // eine fehlende Datei liefert den Fehlercode statt einer Ausnahme
            Assert.Equal(1, FTP.Code.stream_download(ti.settings.FTP_DB_Filepath, ti.settings.FTPDBLocalFilePath));
            Assert.Equal(",0", GUI_Login_Code.Download_QUATEREX_Einstellungen("", u.Pfad("glb_settings.dat")));
        }
    }
}
