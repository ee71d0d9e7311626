/*
 * Tests the startup settings in two ways. tools.inischreiben and tools.inilesen run directly in
 * this process. A copy of the program also runs under mono as a separate process in its own
 * folder. That process shares no static state with the tests, so its outcome is read only from the
 * files it writes (QUATEREX.ini, FTP.ini, the log). Each run is killed if it is still open when
 * the wait ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using LanriRia;
using SYVOVEL;
using Xunit;

namespace Tests.SYVOVEL
{
    /// <summary>
    /// Die Einstellungen beim Start: QUATEREX.ini lesen und schreiben (tools), und der Start selbst
    /// (Code_Program.Main als eigenes Programm): Übernahme einer alten FTP.ini, alte Serveradresse.
    /// </summary>
    public class StartTests : IDisposable
    {
        private readonly SyvovelUmgebung u = new SyvovelUmgebung();

        public void Dispose()
        {
            u.Dispose();
        }

        [Fact]
        public void Ini_schreiben_verschluesselt_Kennwoerter_und_lesen_gibt_sie_zurueck()
        {
            ti.settings.FTP_DB_DL_PW = "dbgeheim";
            ti.settings.FTP_DB_DL_User = "dbnutzer";
            ti.settings.FTP_CON_TYP = FluentFTP.FtpDataConnectionType.EPSV;
            // FTP_CON_TYP is written as the text Extended-Passive and read back as the EPSV enum
            // value.
            tools.inischreiben();

            string ini = File.ReadAllText(u.Pfad("QUATEREX.ini"));
            // Both passwords are stored encrypted, so neither plain value appears in the file.
            Assert.DoesNotContain(SyvovelUmgebung.Kennwort, ini);
            Assert.DoesNotContain("dbgeheim", ini);
            Assert.Contains("FTP_CON_TYP=Extended-Passive", ini);

            // Clearing the values first proves that the reads below come from the file.
            ti.settings.Default_PW = ti.settings.FTP_DB_DL_PW = ti.settings.FTP_Server = null;
            Assert.True(tools.inilesen());
            Assert.Equal(SyvovelUmgebung.Kennwort, ti.settings.Default_PW);
            Assert.Equal("dbgeheim", ti.settings.FTP_DB_DL_PW);
            Assert.Equal("127.0.0.1", ti.settings.FTP_Server);
            Assert.Equal(FluentFTP.FtpDataConnectionType.EPSV, ti.settings.FTP_CON_TYP);

            // ohne Zugangstest-Datei sind die Einstellungen unvollständig
            ti.settings.INI.IniWriteValue("FTP", "TestPath1", null);
            Assert.False(tools.inilesen());
        }

        /// <summary>
        /// Startet eine Kopie von QUATEREX-FTP.exe im Ordner app mit der gegebenen QUATEREX.ini, ohne
        /// Startparameter, als eigenes Programm.
        /// </summary>
        private static Process Starten(string app, string quaterexIni)
        {
            string bin = Path.GetDirectoryName(typeof(FTP).Assembly.Location);
            // The executable is copied so the program runs in the test folder and writes its ini
            // and logs there.
            File.Copy(Path.Combine(bin, "QUATEREX-FTP.exe"), Path.Combine(app, "QUATEREX-FTP.exe"));
            File.WriteAllText(Path.Combine(app, "QUATEREX.ini"), quaterexIni);
            // MONO_PATH and LD_LIBRARY_PATH point at the original folder, so assemblies and native
            // libraries are found without copying them. MONO_IOMAP=all makes file names match
            // regardless of case and path separators.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "QUATEREX-FTP.exe") + "\"") { UseShellExecute = false, WorkingDirectory = app };
            start.EnvironmentVariables["MONO_PATH"] = bin;
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = bin;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        [Fact]
        public void Start_uebernimmt_FTP_ini_und_ersetzt_alte_Serveradresse()
        {
            string app = Path.Combine(u.Ordner, "app");
            Directory.CreateDirectory(app);
            // This older FTP.ini holds a plain password. The program is expected to move its
            // entries into QUATEREX.ini, encrypt the password, replace the server entry and delete
            // FTP.ini.
            File.WriteAllText(Path.Combine(app, "FTP.ini"), "[FTP]\nDefault_User=kunde\nDefault_PW=quaterex\nFTP_Server=203.0.113.90\n" +
                "FTP_DB_Filepath=" + SyvovelUmgebung.Katalog + "\nTestPath1=a.txt\nTestPath2=b.txt\nauto_update=False\n");

            DRANODORIniFile ini = new DRANODORIniFile(Path.Combine(app, "QUATEREX.ini"));
            // QUATEREX.ini ohne FTP-Einträge: nur die Logdateien;
            // ohne Startparameter endet der Start mit einer Fehlermeldung, die das Programm offen hält
            using (Process programm = Starten(app, "[FTP]\nlog=" + Path.Combine(app, "a.log") + "\nlog2=" + Path.Combine(app, "b.log") + "\n"))
            {
                // Waits up to 60 seconds for the new server name in QUATEREX.ini or for the
                // program to end. The program stays open on its error message, so it is killed
                // afterwards.
                bool fertig = SyvovelUmgebung.Warten(() => ini.IniReadValue("FTP", "FTP_Server", "") == "packages.example" || programm.HasExited, 60000);
                if (!programm.HasExited)
                    programm.Kill();
                Assert.True(fertig);
            }

            // The old file is gone, user and catalog path were moved over unchanged, and the
            // password arrives encrypted.
            Assert.False(File.Exists(Path.Combine(app, "FTP.ini")));
            Assert.Equal("packages.example", ini.IniReadValue("FTP", "FTP_Server", ""));
            Assert.Equal("kunde", ini.IniReadValue("FTP", "Default_User", ""));
            Assert.Equal(SyvovelUmgebung.Katalog, ini.IniReadValue("FTP", "FTP_DB_Filepath", ""));
            string kennwort = ini.IniReadValue("FTP", "Default_PW", "");
            Assert.NotEqual("quaterex", kennwort);
            Assert.Equal("quaterex", DRANODORCrypt.Decrypt(kennwort));
        }

        [Fact]
        public void Start_ohne_Server_Eintrag_und_mit_Verbindungslog_in_fehlendem_Ordner_prueft_die_Eintraege()
        {
            string app = Path.Combine(u.Ordner, "app");
            Directory.CreateDirectory(app);
            string log = Path.Combine(app, "a.log");
            using (Process programm = Starten(app, "[FTP]\nlog=" + log + "\nlog2=" + Path.Combine(app, "fehlt", "b.log") +
                "\nDefault_User=kunde\nDefault_PW=quaterex\nFTP_DB_Filepath=" + SyvovelUmgebung.Katalog + "\nTestPath1=a.txt\nTestPath2=b.txt\nauto_update=False\n"))
            {
                // die Liste der fehlenden Einträge wird gezeigt: das Programm wartet auf sie
                bool geprueft = SyvovelUmgebung.Warten(() => programm.HasExited || (File.Exists(log) && File.ReadAllText(log).Contains("Prüfe Konfigurations Parameter...")), 60000);
                // Both conditions must hold: the log line appeared and the process was still
                // running, since exiting would also have ended the wait.
                bool offen = !programm.HasExited;
                if (offen)
                    programm.Kill();
                Assert.True(geprueft && offen);
            }
        }
    }
}
