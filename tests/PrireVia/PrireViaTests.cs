/*
 * Runs PrireVia.exe end to end, with ProgramFiles(x86) pointed at a temp folder. Each test places
 * compiled QUATEREX-FTP.exe files with a chosen file version where PrireVia looks for them. It
 * then passes the dialog answers as command-line words and gets back the shown messages as
 * Titel|Text lines. The tests compare those lines, the replaced files, the backups named after the
 * old version and the bytes of the resource embedded in PrireVia.exe.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Microsoft.CSharp;
using Xunit;

namespace Tests.PrireVia
{
    /// <summary>
    /// Startet PrireVia.exe wie ein Benutzer: eine Kopie liegt in einem Temp-Ordner und läuft in einem
    /// eigenen Prozess in einer AppDomain, damit Assembly.GetEntryAssembly() die Kopie ist. Die Meldungen
    /// beantwortet ein Timer im Thread, der Main ausführt: er liest jede Meldung und klickt die nächste
    /// Antwort (Ja/OK = AcceptButton, Nein = CancelButton; ohne weitere Antwort Nein bzw. OK).
    /// </summary>
    public class PrireViaTests : IDisposable
    {
        /// <summary>
        /// Source of Benutzer.exe. Because Benutzer derives from MarshalByRefObject, Main's calls
        /// reach the instance in the second domain through a proxy, and the timer is started there
        /// before ExecuteAssembly. When PrireVia returns, Beenden collects the messages and Main
        /// writes them one per line. The erledigt set keeps a closing dialog from being answered
        /// twice. Each dialog must have a private instance field msgbox_text; otherwise GetField
        /// returns null and the tick throws. A "No" falls back to the AcceptButton when the dialog
        /// has no CancelButton.
        /// </summary>
        private const string Benutzer = @"
using System; using System.Collections.Generic; using System.IO; using System.Linq; using System.Reflection; using System.Windows.Forms;
public class Benutzer : MarshalByRefObject
{
    readonly List<string> meldungen = new List<string>();
    readonly HashSet<Form> erledigt = new HashSet<Form>();
    Queue<string> antworten;
    Timer timer;
    public void Starten(string[] a) { antworten = new Queue<string>(a); timer = new Timer { Interval = 100 }; timer.Tick += Antworten; timer.Start(); }
    public string[] Beenden() { timer.Dispose(); return meldungen.ToArray(); }
    void Antworten(object sender, EventArgs e)
    {
        Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
        if (dialog == null || !erledigt.Add(dialog)) return;
        meldungen.Add(dialog.Text + ""|"" + dialog.GetType().GetField(""msgbox_text"", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
        string antwort = antworten.Count > 0 ? antworten.Dequeue() : ""No"";
        ((antwort == ""No"" ? dialog.CancelButton : null) ?? dialog.AcceptButton).PerformClick();
    }
    static void Main(string[] args)
    {
        AppDomain domain = AppDomain.CreateDomain(""PrireVia"");
        var benutzer = (Benutzer)domain.CreateInstanceFromAndUnwrap(Assembly.GetExecutingAssembly().Location, ""Benutzer"");
        benutzer.Starten(args.Skip(2).ToArray());
        domain.ExecuteAssembly(args[0]);
        File.WriteAllLines(args[1], benutzer.Beenden());
    }
}";

        /// <summary>
        /// Per-instance folder, so each test has its own copies, answers and message file.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "PrireViaTests_" + Guid.NewGuid().ToString("N"));
        private static readonly string prireVia = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrireVia.exe");
        /// <summary>
        /// Static cache from version to compiled bytes, so each version is compiled once per run
        /// and shared by all tests. The bytes stay in memory after the folder where they were
        /// compiled is deleted.
        /// </summary>
        private static readonly Dictionary<string, byte[]> installationen = new Dictionary<string, byte[]>();

        public PrireViaTests()
        {
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            Directory.Delete(temp, true);
        }

        private static void Übersetzen(string exe, string quelle)
        {
            // Compiles an executable that references System, System.Core and System.Windows.Forms.
            // Any compile error fails the test, with all errors joined into the message.
            var parameter = new CompilerParameters(new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll" }) { GenerateExecutable = true, OutputAssembly = exe };
            CompilerResults ergebnis = new CSharpCodeProvider().CompileAssemblyFromSource(parameter, quelle);
            Assert.False(ergebnis.Errors.HasErrors, string.Join(Environment.NewLine, ergebnis.Errors.Cast<CompilerError>()));
        }

        // ein installierter QUATEREX-FTP.exe der Version version (mit Versionsressource)
        private byte[] Installieren(string ordner, string version)
        {
            if (!installationen.ContainsKey(version))
            {
                string exe = Path.Combine(temp, "QUATEREX-FTP." + version + ".exe");
                // The only content is an AssemblyFileVersion attribute, which gives the exe the
                // version resource that PrireVia checks.
                Übersetzen(exe, "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")] class P { static void Main() { } }");
                installationen[version] = File.ReadAllBytes(exe);
            }
            Directory.CreateDirectory(ordner);
            File.WriteAllBytes(Path.Combine(ordner, "QUATEREX-FTP.exe"), installationen[version]);
            return installationen[version];
        }

        private static byte[] Eingebettet()
        {
            // A reflection-only load reads PrireVia.exe without running its code. The byte[]
            // resource QUATEREX_FTP is what the tests expect to be written as the new
            // QUATEREX-FTP.exe.
            Assembly a = Assembly.ReflectionOnlyLoadFrom(prireVia);
            using (var r = new ResourceSet(a.GetManifestResourceStream("PrireVia.Properties.Resources.resources")))
                return (byte[])r.GetObject("QUATEREX_FTP");
        }

        // startet PrireVia.exe aus ordner (mit ProgramFiles(x86) = programme); liefert die gezeigten Meldungen (Titel|Text)
        private string[] Starten(string ordner, string programme, params string[] antworten)
        {
            string exe = Path.Combine(ordner, "PrireVia.exe");
            File.Copy(prireVia, exe);
            string start = Path.Combine(temp, "Benutzer.exe");
            // Benutzer.exe is compiled only once per test folder.
            if (!File.Exists(start))
                Übersetzen(start, Benutzer);
            string meldungen = Path.Combine(temp, "Meldungen.txt");
            // The arguments are the helper, the PrireVia copy and the message file, followed by
            // the answer words without quotes, so an answer must not contain a space.
            var info = new ProcessStartInfo("mono", "\"" + start + "\" \"" + exe + "\" \"" + meldungen + "\" " + string.Join(" ", antworten))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // Only the child process sees this ProgramFiles(x86) value.
            info.EnvironmentVariables["ProgramFiles(x86)"] = programme;
            using (Process p = Process.Start(info))
            {
                // Output and error are read asynchronously and discarded, so a full pipe cannot
                // block the child.
                p.OutputDataReceived += (s, e) => { };
                p.ErrorDataReceived += (s, e) => { };
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                // After 60 seconds the process is killed so the run does not hang, and the assert
                // below reports why.
                bool beendet = p.WaitForExit(60000);
                if (!beendet)
                    p.Kill();
                Assert.True(beendet, "PrireVia wartet noch auf eine Antwort");
                // Once the timed wait has succeeded, the untimed WaitForExit also waits for the
                // asynchronous output handling to finish before ExitCode is read.
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            return File.ReadAllLines(meldungen);
        }

        [Fact]
        public void InstallBesidePrireVia_IsReplacedAndBackedUpUnderItsVersion()
        {
            string ordner = Path.Combine(temp, "Programm");
            byte[] alt = Installieren(ordner, "1.3.5.9");
            string exe = Path.Combine(ordner, "QUATEREX-FTP.exe");
            // A backup of the same version already exists and must be overwritten with the bytes
            // of the replaced exe. The "No" answer declines the change log.
            File.WriteAllText(exe + ".1.3.5.9", "ältere Sicherung derselben Version");

            string[] meldungen = Starten(ordner, Path.Combine(temp, "Programme"), "No");

            Assert.Equal(alt, File.ReadAllBytes(exe + ".1.3.5.9"));
            Assert.Equal(Eingebettet(), File.ReadAllBytes(exe));
            Assert.Equal("1.4.19.0", FileVersionInfo.GetVersionInfo(exe).ProductVersion);
            Assert.Equal(new[] { "QUATEREX-FTP Update|Der QUATEREX-FTP wurde erfolgreich aktualisiert und kann nun verwendet werden! Change-Log anzeigen?" }, meldungen);
        }

        [Theory]
        [InlineData("1.1.0.0")]
        [InlineData("0.5.0.0")]
        public void InstallOlderThan1_2_IsRefusedAndLeft(string version)
        {
            string ordner = Path.Combine(temp, "Programm");
            // Versions below 1.2 produce a single error message, answered with OK. The exe stays
            // unchanged and no backup is written, so the folder holds only the two files.
            byte[] alt = Installieren(ordner, version);
            string exe = Path.Combine(ordner, "QUATEREX-FTP.exe");

            string[] meldungen = Starten(ordner, Path.Combine(temp, "Programme"), "OK");

            Assert.Equal(alt, File.ReadAllBytes(exe));
            // The names are sorted ordinally so the comparison does not depend on the order
            // GetFiles returns them in.
            Assert.Equal(new[] { "PrireVia.exe", "QUATEREX-FTP.exe" }, Directory.GetFiles(ordner).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "Fehler beim Update|QUATEREX-FTP.exe (" + exe + ") kann nicht aktualisiert werden. Der QUATEREX-FTP muss zum Aktualisieren mindestens die Version 1.2.x haben." }, meldungen);
        }

        [Fact]
        public void SeveralDefaultInstalls_AreAllUpdatedAfterYes()
        {
            // Nothing lies beside the updater, so the two installs under DRANODOR in
            // ProgramFiles(x86) are found. "Yes" answers the question about 2 files and "No"
            // declines the change log; each exe is replaced and backed up under its own version.
            string programme = Path.Combine(temp, "Programme");
            string a = Path.Combine(programme, "DRANODOR", "QUATEREX");
            string b = Path.Combine(programme, "DRANODOR", "Kunde", "FTP");
            byte[] altA = Installieren(a, "1.2.0.0");
            byte[] altB = Installieren(b, "1.4.18.0");
            string updater = Path.Combine(temp, "Updater");
            Directory.CreateDirectory(updater);

            string[] meldungen = Starten(updater, programme, "Yes", "No");

            byte[] neu = Eingebettet();
            Assert.Equal(altA, File.ReadAllBytes(Path.Combine(a, "QUATEREX-FTP.exe.1.2.0.0")));
            Assert.Equal(altB, File.ReadAllBytes(Path.Combine(b, "QUATEREX-FTP.exe.1.4.18.0")));
            Assert.Equal(neu, File.ReadAllBytes(Path.Combine(a, "QUATEREX-FTP.exe")));
            Assert.Equal(neu, File.ReadAllBytes(Path.Combine(b, "QUATEREX-FTP.exe")));
            Assert.Equal(2, meldungen.Length);
            Assert.StartsWith("QUATEREX-FTP Update|Es wurden 2 QUATEREX-FTP.exe Dateien", meldungen[0]);
            Assert.StartsWith("QUATEREX-FTP Update|Der QUATEREX-FTP wurde erfolgreich aktualisiert", meldungen[1]);
        }

        [Fact]
        public void ChangeLogAfterYes_IsTheReleaseList()
        {
            string ordner = Path.Combine(temp, "Programm");
            Installieren(ordner, "1.4.17.0");
            string log = Path.Combine(Path.GetTempPath(), "QUATEREX-FTP_Change.log");
            // The change log is written to the system temp folder as QUATEREX-FTP_Change.log. It
            // is deleted before and after, so the read sees only this run's file. Here "Yes" asks
            // for the log, whose third line holds the newest release and whose last line the
            // oldest.
            File.Delete(log);
            try
            {
                Starten(ordner, Path.Combine(temp, "Programme"), "Yes");

                string[] zeilen = File.ReadAllLines(log);
                Assert.Equal("/*** Release Changes ***", zeilen[0]);
                Assert.Equal("v1.4.19.0 | 16-08-2023 | IMP211951 DBMigration installiert irgendwie nicht", zeilen[2]);
                Assert.Equal("v1.0.0.11 | 10.02.2022 | Lösung modifiziert Detecten (Closed)", zeilen.Last());
            }
            finally
            {
                File.Delete(log);
            }
        }
    }
}
