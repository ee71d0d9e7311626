/*
 * Prepares, for one test, the process-wide static state the program reads. It saves every settable
 * static field of three settings types, then points them at a fresh temporary folder and the local
 * FTP server. Dispose writes each saved value back, together with formMain and the synchronization
 * context. KonsolenDb and KatalogLaden fill the folder with data; Warten, Element and Antworten
 * pump the message loop, find controls by name and answer modal dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanriRia;
using SQL_Library;
using SYVOVEL;
using Xunit;
using static SQL_Library.Typ;

namespace Tests.SYVOVEL
{
    /// <summary>
    /// Umgebung wie nach dem Programmstart gegen den FTP-Stand-in (stubs/ftp-server, von tests/run auf
    /// 127.0.0.1:21 gestartet): eigener Temp-Ordner mit QUATEREX.ini, Log, Paket-Verzeichnis und
    /// Konsolen-Datenbank. Dispose gibt ti.settings, ti.Const und ti.data ihre alten Werte zurück.
    /// </summary>
    public class SyvovelUmgebung : IDisposable
    {
        internal const string Frei = "QUATEREX-PAKETE (kostenfrei für DRIVE und PCW)";
        internal const string Katalog = Frei + "/Pakete Daten/QUATEREX_Export.dkidb";
        internal const string Zugang1 = "QUATEREX-PAKETE (lizenzpflichtige Software)/Zugangstest.txt";
        internal const string Benutzer = "kunde";
        internal const string Kennwort = "quaterex";

        public readonly string Ordner;
        private readonly Dictionary<FieldInfo, object> gesichert = new Dictionary<FieldInfo, object>();
        /// <summary>
        /// Captured at construction because opening forms installs a Windows Forms synchronization
        /// context, which Dispose swaps back for this one.
        /// </summary>
        private readonly SynchronizationContext altKontext = SynchronizationContext.Current;
        private readonly GUI_Haupt altFormMain = ti.formMain;

        public SyvovelUmgebung()
        {
            // Const and readonly fields are skipped because they can't be set back; every other
            // static field, public or not, is saved before the constructor changes any.
            foreach (Type typ in new[] { typeof(ti.settings), typeof(ti.Const), typeof(ti.data) })
                foreach (FieldInfo f in typ.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly)
                        gesichert[f] = f.GetValue(null);

            Ordner = Path.Combine(Path.GetTempPath(), "syvovel-" + Guid.NewGuid().ToString("N"));
            // Creating the Pakete subfolder also creates Ordner itself.
            Directory.CreateDirectory(Pfad("Pakete"));
            ti.settings.INI = new DRANODORIniFile(Pfad("QUATEREX.ini"));
            ti.Const.log = Pfad("QUATEREX-FTP.log");
            ti.Const.title = "QUATEREX-FTP Test";
            ti.settings.Default_User = Benutzer;
            ti.settings.Default_PW = Kennwort;
            ti.settings.FTP_Server = "127.0.0.1";
            ti.settings.FTP_DB_Filepath = Katalog;
            ti.settings.TestPath1 = Zugang1;
            ti.settings.TestPath2 = Frei + "/Zugangstest.txt";
            ti.settings.FTPDBLocalFilePath = Pfad("QUATEREX_Export.dkidb");
            ti.settings.dlPath = Pfad("Pakete");
            ti.settings.dbQUATEREX = Pfad("QUATEREX.db");
            // An empty password, matching the "" that KonsolenDb and the tests open the console
            // database with.
            ti.settings.dbQUATEREX_Kennwort = "";
            ti.settings.Proxy = false;
            ti.settings.LizenzOK = false;
        }

        public string Pfad(string name)
        {
            return Path.Combine(Ordner, name);
        }

        /// <summary>
        /// Konsolen-Datenbank mit der Pakettabelle (SQL_Library) und den Paketen (ID, Version, Dateiname).
        /// </summary>
        public void KonsolenDb(params string[][] pakete)
        {
            SQL_Main.CreateFile(ti.settings.dbQUATEREX);
            SQLiteConnection verbindung = SQL_Main.Open(ti.settings.dbQUATEREX, "");
            SQLiteCommand befehl = new SQLiteCommand(verbindung);
            Assert.True(Tabelle_Paket_QUATEREX.Create(befehl, false));
            foreach (string[] p in pakete)
                Assert.True(Tabelle_Paket_QUATEREX.Insert(befehl, new TabellePaket { Name = p[0], ID = p[0], Version = p[1], DateiName = p[2], Datum = DateTime.Now }));
            // The connection is closed before returning, so the program code opens the file on its
            // own.
            SQL_Main.Close(verbindung);
        }

        /// <summary>
        /// Anmeldedaten setzen und den Paketkatalog vom Stand-in holen, wie nach der Anmeldung.
        /// </summary>
        public void KatalogLaden()
        {
            global::SYVOVEL._02GUI.Sub.GUI_Login_Code.set_login_settings(Benutzer, Kennwort);
            // 226 is the FTP reply for a completed transfer, which the assert requires from the
            // catalog download.
            Assert.Equal(226, new global::SYVOVEL._02GUI.Sub.GUI_Login_Code().PaketeDB_laden());
        }

        public virtual void Dispose()
        {
            // The FTP client is disconnected first, so no session carries into the next test.
            FTP.Code.client.Disconnect();
            foreach (var f in gesichert)
                f.Key.SetValue(null, f.Value);
            ti.formMain = altFormMain;
            SynchronizationContext.SetSynchronizationContext(altKontext);
            // The folder is deleted last, after the settings pointing into it have been restored.
            Directory.Delete(Ordner, true);
        }

        /// <summary>
        /// Lässt die Nachrichtenschleife laufen, bis die Bedingung gilt (false nach Ablauf der Zeit).
        /// </summary>
        internal static bool Warten(Func<bool> bis, int ms = 30000)
        {
            // The condition is checked before each wait, so a true condition returns at once. Each
            // round runs pending messages and sleeps 10 ms, so the default 30000 ms allows roughly
            // 3000 rounds.
            DateTime ende = DateTime.Now.AddMilliseconds(ms);
            while (!bis())
            {
                if (DateTime.Now > ende)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        internal static T Element<T>(Control fenster, string name) where T : Control
        {
            // Searches all nested controls. An unknown name gives an empty array, so indexing
            // throws, and a control of the wrong type fails the cast.
            return (T)fenster.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Antwortet auf den nächsten modalen Dialog: liest ihn mit lesen und klickt den Knopf knopf.
        /// </summary>
        internal static System.Windows.Forms.Timer Antworten(string knopf, Action<Form> lesen = null)
        {
            // A Windows Forms timer ticks on the UI thread only while a message loop runs, and the
            // modal dialog's own loop provides one while the caller blocks.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes the last visible modal form; ticks before the dialog appears return
                // without stopping the timer.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // The timer stops before clicking, so it answers only one dialog; callers dispose
                // it through using.
                timer.Stop();
                lesen?.Invoke(dialog);
                Element<Button>(dialog, knopf).PerformClick();
            };
            timer.Start();
            return timer;
        }
    }
}
