/*
 * Tests single rules in isolation, each with a fresh SyvovelUmgebung. They check how package file
 * names and versions compare, the file watcher, image scaling, the delayed search box, console
 * database lookups, library version checks, version display and the message box. Modal dialogs are
 * answered by an Antworten timer started before the blocking call, and protected members are
 * reached through reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SYVOVEL;
using SYVOVEL._03Zusatzklassen;
using Xunit;

namespace Tests.SYVOVEL
{
    /// <summary>
    /// Die Regeln, auf denen Paketliste und Start beruhen: Dateinamen und Versionen der Pakete, der
    /// Abgleich mit der Konsolen-Datenbank, die Bibliotheksversionen und das Meldungsfenster.
    /// </summary>
    public class RegelnTests : IDisposable
    {
        private readonly SyvovelUmgebung u = new SyvovelUmgebung();

        public void Dispose()
        {
            u.Dispose();
        }

        /// <summary>
        /// The same name and number gives 0. A catalog number higher than the file's gives 1,
        /// meaning the file is older. A different base name gives -1.
        /// </summary>
        [Theory]
        [InlineData("Tool_01.zip", "Tool_01.zip", 0)]
        [InlineData("Tool_02.zip", "Tool_01.zip", 1)]
        [InlineData("Tool_01.zip", "Werkzeug_01.zip", -1)]
        public void Paketdatei_gleich_aeltere_Version_oder_fremd(string katalog, string datei, int erwartet)
        {
            using (QUATEREX_DGV tabelle = new QUATEREX_DGV())
                Assert.Equal(erwartet, tabelle.checkPaketDateiVersion(katalog, datei));
        }

        /// <summary>
        /// Only names ending in an underscore, two digits and .zip pass; "_1.zip" fails for having
        /// a single digit.
        /// </summary>
        [Theory]
        [InlineData("Tool_12.zip", true)]
        [InlineData("Tool12.zip", false)]
        [InlineData("Tool_1a.zip", false)]
        [InlineData("Tool_12.txt", false)]
        [InlineData("_1.zip", false)]
        public void Paketname_endet_auf_Unterstrich_zwei_Ziffern_zip(string name, bool erwartet)
        {
            Assert.Equal(erwartet, new DRANODORFile().isQUATEREX_Paket(name));
        }

        [Fact]
        public void Dateiwaechter_meldet_die_Aenderung()
        {
            string datei = u.Pfad("beobachtet.txt");
            File.WriteAllText(datei, "alt");
            string gemeldet = null;
            DRANODORFile dateien = new DRANODORFile();
            dateien.FileChangeEvent += pfad => gemeldet = pfad;
            // The next write must raise FileChangeEvent with the full path within 5 seconds, while
            // Warten pumps messages.
            dateien.CreateFileWatcher(datei);
            File.WriteAllText(datei, "neu");
            Assert.True(SyvovelUmgebung.Warten(() => gemeldet != null, 5000));
            Assert.Equal(datei, gemeldet);
        }

        [Fact]
        public void Hochformat_passt_ganz_in_ein_schmales_Ziel()
        {
            using (Bitmap quelle = new Bitmap(100, 200))
            {
                quelle.SetResolution(96, 96);
                using (Graphics g = Graphics.FromImage(quelle))
                    g.Clear(Color.Red);
                // 40 breit heißt 40 x 80, senkrecht mittig: oben frei, in der Mitte das ganze Bild
                using (Bitmap bild = DRANODORFile.ResizeImageProportional(quelle, 40, 200))
                {
                    // A 100x200 source fitted into 40x200 keeps its 1:2 ratio, so it becomes 40x80
                    // and starts at y = (200 - 80) / 2 = 60. Pixel (20,10) lies above it and stays
                    // transparent, and (20,100) lies inside and is red.
                    Assert.Equal(0, bild.GetPixel(20, 10).A);
                    Assert.Equal(Color.Red.ToArgb(), bild.GetPixel(20, 100).ToArgb());
                }
            }
        }

        [Fact]
        public void Suchfeld_verzoegerte_Meldung_ohne_Empfaenger()
        {
            // Passes if the protected handler, invoked with no subscriber, doesn't throw.
            using (QUATEREX_TextBox feld = new QUATEREX_TextBox { Text = "abc" })
                typeof(QUATEREX_TextBox).GetMethod("OnDelayedTextChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(feld, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Suchfeld_meldet_den_Fokus_weiter()
        {
            bool gemeldet = false;
            using (QUATEREX_TextBox feld = new QUATEREX_TextBox())
            {
                feld.GotFocus += (s, e) => gemeldet = true;
                // Control.OnGotFocus is protected, so reflection calls it; the test checks that
                // the box still raises GotFocus.
                typeof(Control).GetMethod("OnGotFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(feld, new object[] { EventArgs.Empty });
            }
            Assert.True(gemeldet);
        }

        [Fact]
        public void Suchfeld_leeren_ohne_verzoegerte_Meldung()
        {
            int meldungen = 0;
            using (QUATEREX_TextBox feld = new QUATEREX_TextBox { DelayedTextEnabled = true, DelayedTextChangedTimeout = 50 })
            {
                feld.DelayedTextChanged += (s, e) => meldungen++;
                feld.Text = "abc";
                // clear_text right after setting text must cancel the pending delayed event: no
                // event arrives within 500 ms, ten times the 50 ms timeout.
                feld.clear_text();
                SyvovelUmgebung.Warten(() => meldungen > 0, 500);
            }
            Assert.Equal(0, meldungen);
        }

        [Fact]
        public void Abgleich_mit_der_Konsolen_Datenbank()
        {
            // The second package has an empty ID, which KonsolenDb also stores as its name.
            u.KonsolenDb(new[] { "QX-0001", "1.2", "7-Zip_01.zip" }, new[] { "", "1.0", "Kunde_Setup_01.zip" });
            DB_QUATEREX konsole = new DB_QUATEREX(ti.settings.dbQUATEREX, "");
            Assert.True(konsole.InitTable());

            // ID und Version (ohne Punkte verglichen); eine leere ID zählt nie
            Assert.Equal(0, konsole.Paket_Check_ID("QX-0001", "1.2"));
            // Versions are compared with the dots removed, so "1.2" and "12" are equal, while
            // "1.3" gives 1.
            Assert.Equal(0, konsole.Paket_Check_ID("QX-0001", "12"));
            Assert.Equal(1, konsole.Paket_Check_ID("QX-0001", "1.3"));
            Assert.Equal(-1, konsole.Paket_Check_ID("QX-0009", "1.2"));
            Assert.Equal(-1, konsole.Paket_Check_ID("", "1.0"));

            Assert.Equal(0, konsole.Paket_Check_ZipDatei("Kunde_Setup_01.zip"));
            // A file name absent from the database gives 1 here.
            Assert.Equal(1, konsole.Paket_Check_ZipDatei("Kunde_Konfig_02.zip"));

            SYVOVEL_Paket gesucht = new SYVOVEL_Paket();
            gesucht.TypSQLPaket.DateiName = "7-Zip_01.zip";
            // The lookup is by TypSQLPaket.DateiName and gives false when no row has that file
            // name.
            Assert.True(konsole.GetDsList_DateiName(gesucht));
            gesucht.TypSQLPaket.DateiName = "fehlt_01.zip";
            Assert.False(konsole.GetDsList_DateiName(gesucht));
        }

        [Fact]
        public void Info_zeigt_die_Bibliotheken_und_ihre_Versionen_genuegen()
        {
            // Check_DLL.Main must accept the library versions loaded in the test process.
            Assert.True(Check_DLL.Main());

            string titel = null, bibliotheken = null;
            // The timer is started before Info_Zeigen blocks in its modal dialog. It reads both
            // labels and then presses OK, which lets the call return.
            using (SyvovelUmgebung.Antworten("button_OK", d =>
            {
                titel = SyvovelUmgebung.Element<Label>(d, "label_Titel").Text;
                bibliotheken = SyvovelUmgebung.Element<Label>(d, "label_Bibliotheken").Text;
            }))
                GUI_Haupt_Code.Info_Zeigen();

            Assert.Equal(ti.Const.title, titel);
            Assert.Contains("DRANODOR-SQL 1.1.15", bibliotheken);
            Assert.Contains("DRANODOR.Library 1.0.0", bibliotheken);
            Assert.Contains("IXRORA 1.0.0", bibliotheken);
            Assert.Contains("QUATEREX 1.0.0", bibliotheken);
        }

        /// <summary>
        /// Parts are compared from the left and the first differing part decides: 1.1.100 loses to
        /// 1.2.0 at the second part, and 1.2.0 beats 1.1.99 there as well.
        /// </summary>
        [Theory]
        [InlineData("1.1.100", "1.2.0", false)]
        [InlineData("1.10.0", "2.0.0", false)]
        [InlineData("1.2.0", "1.1.99", true)]
        public void Bibliotheksversion_wird_Teil_fuer_Teil_verglichen(string ist, string soll, bool genuegt)
        {
            // Check is private and static, so reflection calls it. The result comes back boxed,
            // and Assert.Equal compares it by value.
            MethodInfo check = typeof(Check_DLL).GetMethod("Check", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal(genuegt, check.Invoke(null, new object[] { ist, soll }));
        }

        [Theory]
        [InlineData(1, 0, 5, 0, "1.0.5")]
        [InlineData(2, 3, 0, 4, "2.3.0.4")]
        [InlineData(1, 2, 0, 0, "1.2")]
        public void Softwareversion_zeigt_Nullen_vor_gesetzten_Teilen(int major, int minor, int build, int revision, string anzeige)
        {
            Assert.Equal(anzeige, new sw_version { major = major, minor = minor, build = build, revision = revision }.display_version());
        }

        [Fact]
        public void Meldungsfenster_gibt_den_geklickten_Knopf_zurueck()
        {
            string text = null;
            DialogResult ergebnis;
            // The dialog's title and message are captured before No is pressed, and Show returns
            // the DialogResult of that button.
            using (SyvovelUmgebung.Antworten("button_No", d => text = d.Text + "|" + SyvovelUmgebung.Element<Label>(d, "label_Meldung").Text))
                ergebnis = new IXRORA_msgbox().Show("Frage?", "Titel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            Assert.Equal(DialogResult.No, ergebnis);
            Assert.Equal("Titel|Frage?", text);
        }
    }
}
