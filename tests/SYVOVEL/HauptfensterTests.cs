/*
 * Drives the main window GUI_Haupt through its controls in the environment from SyvovelUmgebung.
 * The constructor puts two package files in the download folder and writes a console database.
 * Most tests load the catalog with KatalogLaden, open the window with Oeffnen, and then read grid
 * columns and click cells through the helpers. Dispose closes the window first and then the
 * environment, which restores the saved settings and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYVOVEL;
using Xunit;

namespace Tests.SYVOVEL
{
    /// <summary>
    /// Das Hauptfenster mit dem Katalog des FTP-Stand-ins, den Kundenpaketen unter home/ und einer
    /// Konsolen-Datenbank: Quellen, Kategorien, Suche, die Pfeile D und K, Haken, Laden, Position.
    /// </summary>
    public class HauptfensterTests : IDisposable
    {
        private readonly SyvovelUmgebung u = new SyvovelUmgebung();
        private GUI_Haupt fenster;

        public HauptfensterTests()
        {
            // im Paket-Verzeichnis: 7-Zip in der Katalogversion, Notepad++ in einer älteren Datei
            File.WriteAllText(u.Pfad("Pakete/7-Zip_01.zip"), "");
            // Only the file names matter here; the contents stay empty.
            File.WriteAllText(u.Pfad("Pakete/Notepad_01.zip"), "");
            // in der Konsole: 7-Zip in der Katalogversion, Notepad++ in einer älteren
            u.KonsolenDb(new[] { "QX-0001", "1.0", "7-Zip_01.zip" }, new[] { "QX-0002", "1.1", "Notepad_01.zip" });
        }

        public void Dispose()
        {
            // The relog test closes the window itself, so IsDisposed guards against a second
            // Close.
            if (fenster != null && !fenster.IsDisposed)
                fenster.Close();
            u.Dispose();
        }

        private void Oeffnen(bool freiePakete = true)
        {
            // The second argument decides whether packages other than free ones can be checked;
            // the checkbox test reopens the window with false.
            fenster = new GUI_Haupt("Test", freiePakete);
            fenster.Show();
            // Loading runs in the background. Warten pumps messages until the footer reads Bereit
            // or the window reports a load error, and returns false after 30 seconds.
            Assert.True(SyvovelUmgebung.Warten(() => fenster.Label_StatusFoot.Text == "Bereit" || fenster.ErrorOnLoading));
        }

        private void Auswahl(string name, int index)
        {
            // The asserts right after this rely on the grid having been refiltered by the time
            // SelectedIndex returns.
            SyvovelUmgebung.Element<ComboBox>(fenster, name).SelectedIndex = index;
        }

        private List<string> Spalte(string name)
        {
            // Values are sorted so that assertions don't depend on the grid's row order; a null
            // cell value throws here.
            return fenster.Tabelle.Rows.Cast<DataGridViewRow>().Select(z => z.Cells[name].Value.ToString()).OrderBy(n => n).ToList();
        }

        private DataGridViewRow Zeile(string softwarename)
        {
            // First throws when no row has that name, so a call also asserts that the row is
            // listed.
            return fenster.Tabelle.Rows.Cast<DataGridViewRow>().First(z => z.Cells["Softwarename"].Value.ToString() == softwarename);
        }

        private void Klicken(string softwarename)
        {
            // OnCellClick is protected, so reflection calls it to simulate a click on the chkbox
            // cell without a mouse event.
            MethodInfo klick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            klick.Invoke(fenster.Tabelle, new object[] { new DataGridViewCellEventArgs(fenster.Tabelle.Columns["chkbox"].Index, Zeile(softwarename).Index) });
        }

        [Fact]
        public void Paketliste_mit_Quellen_Kategorien_und_Suche()
        {
            u.KatalogLaden();
            Oeffnen();
            Assert.False(fenster.ErrorOnLoading);
            Assert.Same(fenster, ti.formMain);
            // The test catalog holds 10 packages, and the first source entry lists all of them.
            Assert.Equal(10, fenster.Tabelle.Rows.Count);
            Assert.Equal("10 Pakete (Alle Pakete)", fenster.Label_PaketeHead.Text);

            int[] anzahl = new int[7];
            // Source indexes 0 to 6 are visited in order. Index 4 switches the grid to zip file
            // names and hides the software name column.
            for (int quelle = 0; quelle < 7; quelle++)
            {
                Auswahl("comboBox_Kategorie1", quelle);
                anzahl[quelle] = fenster.Tabelle.Rows.Count;
                if (quelle == 3)
                    Assert.Equal(new[] { "CAD Viewer", "Office Pro" }, Spalte("Softwarename"));
                if (quelle == 4)
                {
                    Assert.Equal(new[] { "Kunde_Konfig_02.zip", "Kunde_Setup_01.zip" }, Spalte("Zipdatei"));
                    Assert.True(fenster.Tabelle.Columns["Zipdatei"].Visible);
                    Assert.False(fenster.Tabelle.Columns["Softwarename"].Visible);
                }
            }
            // alle, frei, lizenzfrei, lizenzpflichtig, Kunde, angehakt/geladen (keine), neueste
            Assert.Equal(new[] { 10, 7, 8, 2, 2, 0, 10 }, anzahl);

            Auswahl("comboBox_Kategorie1", 0);
            // The second combo box filters by category within source 0; indexes 2 and 3 give the
            // lists asserted below.
            Auswahl("comboBox_Kategorie2", 2);
            Assert.Equal(new[] { "Virenscanner Signaturen" }, Spalte("Softwarename"));
            Auswahl("comboBox_Kategorie2", 3);
            Assert.Equal(new[] { "Druckereinstellungen", "Windows-Update Einstellungen" }, Spalte("Softwarename"));

            Auswahl("comboBox_Kategorie2", 0);
            SyvovelUmgebung.Element<TextBox>(fenster, "textBox_Suche").Text = "FIRE";
            // The upper-case term still finds one row, so the search ignores case.
            SyvovelUmgebung.Element<Button>(fenster, "button_Suche").PerformClick();
            Assert.Equal(new[] { "Firefox ESR" }, Spalte("Softwarename"));
            SyvovelUmgebung.Element<TextBox>(fenster, "textBox_Suche").Text = "quaterex";
            // Switching the search property to index 2 reruns the search with the same text. It
            // matches three rows whose names don't contain the text, so that property searches
            // another field.
            Auswahl("comboBox_SuchEigenschaft", 2);
            Assert.Equal(new[] { "Druckereinstellungen", "Virenscanner Signaturen", "Windows-Update Einstellungen" }, Spalte("Softwarename"));
        }

        [Fact]
        public void Pfeile_D_und_K_nach_Paket_Verzeichnis_und_Konsole()
        {
            u.KatalogLaden();
            Oeffnen();
            // DLint: Datei im Paket-Verzeichnis (0 gleich, 1 ältere Datei), DBint: Paket in der Konsole (0 gleich, 1 älter)
            Assert.Equal(new[] { "0", "0" }, new[] { Zeile("7-Zip").Cells["DLint"].Value.ToString(), Zeile("7-Zip").Cells["DBint"].Value.ToString() });
            Assert.Equal(new[] { "1", "1" }, new[] { Zeile("Notepad++").Cells["DLint"].Value.ToString(), Zeile("Notepad++").Cells["DBint"].Value.ToString() });
            // A package found in neither place gives -1 in both columns, and its DL image cell
            // stays null.
            Assert.Equal(new[] { "-1", "-1" }, new[] { Zeile("Firefox ESR").Cells["DLint"].Value.ToString(), Zeile("Firefox ESR").Cells["DBint"].Value.ToString() });
            Assert.NotNull(Zeile("7-Zip").Cells["DL"].Value);
            Assert.Null(Zeile("Firefox ESR").Cells["DL"].Value);
        }

        [Fact]
        public void Betriebssystem_Spalten_zeigen_ihre_Werte()
        {
            u.KatalogLaden();
            Oeffnen();
            // im Katalog: Windows 7 "ja", Windows 8 und XP "nein"
            Assert.Equal(new[] { "ja", "nein", "nein" }, new[] { "Win7_64Bit", "Win8_32Bit", "WinXP" }.Select(s => Zeile("7-Zip").Cells[s].Value.ToString()));
        }

        [Fact]
        public void Haken_nur_fuer_waehlbare_Pakete_und_Quelle_angehakt()
        {
            u.KatalogLaden();
            Oeffnen();
            Klicken("Firefox ESR");
            // lizenzpflichtig ohne Lizenz, und schon geladen: nicht wählbar
            Klicken("Office Pro");
            Klicken("7-Zip");
            // A checked row is also greyed out with a LightGray background.
            Assert.True(Convert.ToBoolean(Zeile("Firefox ESR").Cells["chkbox"].Value));
            Assert.Equal(Color.LightGray, Zeile("Firefox ESR").DefaultCellStyle.BackColor);
            Assert.False(Convert.ToBoolean(Zeile("Office Pro").Cells["chkbox"].Value));

            // Source 5 lists checked or loaded packages; here it shows only the one row that took
            // the check.
            Auswahl("comboBox_Kategorie1", 5);
            Assert.Equal(new[] { "Firefox ESR" }, Spalte("Softwarename"));

            // ohne erweiterte Rechte sind nur freie Pakete wählbar
            fenster.Close();
            // In a window opened with false, clicking this row leaves its checkbox unchecked.
            Oeffnen(false);
            Klicken("Druckereinstellungen");
            Assert.False(Convert.ToBoolean(Zeile("Druckereinstellungen").Cells["chkbox"].Value));
        }

        [Fact]
        public void Fehler_beim_Laden_und_Neu_anmelden()
        {
            // kein Katalog geladen
            Oeffnen();
            // With no catalog file the window still opens, and both ErrorOnLoading and the footer
            // report the failure.
            Assert.True(fenster.ErrorOnLoading);
            Assert.StartsWith("Fehler beim Laden", fenster.Label_StatusFoot.Text);

            ToolStripMenuItem datei = (ToolStripMenuItem)fenster.MainMenuStrip.Items["menu_Datei"];
            // The re-login menu item sets Relog and closes the window, which is then disposed.
            datei.DropDownItems["menu_Neu_Anmelden"].PerformClick();
            Assert.True(fenster.Relog);
            Assert.True(fenster.IsDisposed);
        }

        [Fact]
        public void Fensterposition_wird_gespeichert_und_beim_Oeffnen_gesetzt()
        {
            u.KatalogLaden();
            Oeffnen();
            fenster.Bounds = new Rectangle(40, 30, 900, 600);
            // maximiert (eigener Rahmen) gilt die Lage davor
            fenster.button_Max.PerformClick();
            Assert.Equal(Screen.FromControl(fenster).WorkingArea, fenster.Bounds);
            fenster.Close();
            // Main speichert nach dem Ende des Fensters
            fenster.neueFensterPositionSpeichern();

            fenster = new GUI_Haupt("Test", true);
            // A new window applies the saved position in its constructor, before Show, and
            // switches to a manual start position.
            Assert.Equal(FormStartPosition.Manual, fenster.StartPosition);
            Assert.Equal(new Rectangle(40, 30, 900, 600), fenster.Bounds);
            fenster.Dispose();
        }
    }
}
