using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanriRia;
using SYVOVEL;
using Tests.SYVOVEL;
using Xunit;

namespace Tests.SYVOVEL_Download
{
    /// <summary>
    /// Die Umgebung nach der Anmeldung (SyvovelUmgebung: eigene QUATEREX.ini, Paket-Verzeichnis, leere
    /// Konsolen-Datenbank, Katalog vom Server), dazu die Lizenz und die Anmeldedaten, mit denen der Upload
    /// arbeitet. Dispose räumt auch das QUATEREX-Temp-Verzeichnis und QUATEREX-FTP.logon auf.
    /// </summary>
    public class DownloadUmgebung : SyvovelUmgebung
    {
        private readonly string tmpQuaterex = DRANODOR_File.userTmp_getVerzeichnis("QUATEREX");
        private readonly bool tmpQuaterexDa;
        // DB_schließen setzt die Datei QUATEREX-FTP.logon neben dem Einstiegsprogramm (hier dem Testläufer)
        private readonly string logon = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "QUATEREX-FTP.logon");
        private readonly bool logonDa;

        public DownloadUmgebung()
        {
            tmpQuaterexDa = Directory.Exists(tmpQuaterex);
            logonDa = File.Exists(logon);
            Directory.CreateDirectory(tmpQuaterex);
            ti.settings.local_dl = false;
            ti.settings.LizenzOK = true;
            ti.settings.username = Benutzer;
            ti.settings.pw = Kennwort;
            FTP.Code.cancel_all_dls = false;
            try
            {
                KonsolenDb();
                KatalogLaden();
            }
            catch
            {
                // ohne Katalog wird der Test nicht gebaut: aufräumen, da xunit Dispose dann nicht ruft
                Dispose();
                throw;
            }
        }

        public override void Dispose()
        {
            FTP.Code.cancel_all_dls = false;
            global::SYVOVEL.Properties.Settings.Default.DLListePfeilCheck.Clear();
            if (!logonDa)
                File.Delete(logon);
            if (!tmpQuaterexDa)
                Directory.Delete(tmpQuaterex, true);
            base.Dispose();
        }

        internal static IEnumerable<Control> Alle(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control kk in Alle(k))
                    yield return kk;
            }
        }
    }

    /// <summary>
    /// Das Hauptfenster nach der Anmeldung, bedient wie vom Benutzer: Haken in Spalte "A", Knöpfe.
    /// Merkt sich die Codes von FTP.Code.PaketEvent.
    /// </summary>
    internal class Hauptfenster : IDisposable
    {
        public readonly GUI_Haupt Fenster;
        public readonly List<int> Ereignisse = new List<int>();
        private readonly SynchronizationContext altKontext = SynchronizationContext.Current;

        public Hauptfenster(bool freiePakete = true)
        {
            // Monos WindowsFormsSynchronizationContext stellt an den Thread zu, der ihn zuerst nutzte (das
            // kann ein anderer Test sein): hier stellt ein eigener Kontext die Rückmeldungen der
            // Download-Threads über das Fenster zu, wie Application.Run über die Nachrichtenschleife
            WindowsFormsSynchronizationContext.AutoInstall = false;
            FTP.Code.PaketEvent += Merken;
            try
            {
                Fenster = new GUI_Haupt("Test", freiePakete);
                Fenster.Show();
                SynchronizationContext.SetSynchronizationContext(new FensterKontext(Fenster));
                Assert.True(DownloadUmgebung.Warten(() => Fenster.Tabelle.initialisiert && Fenster.Tabelle.Rows.Count > 0));
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Merken(int code, Paket paket)
        {
            lock (Ereignisse)
                Ereignisse.Add(code);
        }

        public Button Knopf(string name)
        {
            return (Button)Fenster.Controls.Find(name, true)[0];
        }

        public DataGridViewRow Zeile(string zip)
        {
            return Fenster.Tabelle.Rows.Cast<DataGridViewRow>().First(z => z.Cells["Zipdatei"].Value.ToString() == zip);
        }

        public bool Angehakt(string zip)
        {
            return Convert.ToBoolean(Zeile(zip).Cells["chkbox"].Value);
        }

        /// <summary>
        /// Klick in die Spalte "A" der Zeile des Pakets.
        /// </summary>
        public void Anhaken(string zip)
        {
            MethodInfo klick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            klick.Invoke(Fenster.Tabelle, new object[] { new DataGridViewCellEventArgs(Fenster.Tabelle.Columns["chkbox"].Index, Zeile(zip).Index) });
        }

        /// <summary>
        /// Startet den Download der angehakten Pakete und wartet auf das Ende (404).
        /// </summary>
        public void Herunterladen(Action waehrenddessen = null)
        {
            Knopf("button_Download").PerformClick();
            waehrenddessen?.Invoke();
            Assert.True(DownloadUmgebung.Warten(() => { lock (Ereignisse) return Ereignisse.Contains(404); }, 60000));
            Assert.True(DownloadUmgebung.Warten(() => Knopf("button_Download").Enabled));
        }

        public void Dispose()
        {
            FTP.Code.PaketEvent -= Merken;
            if (Fenster != null)
            {
                Fenster.Close();
                Fenster.Dispose();
            }
            WindowsFormsSynchronizationContext.AutoInstall = true;
            SynchronizationContext.SetSynchronizationContext(altKontext);
        }
    }

    internal class FensterKontext : SynchronizationContext
    {
        private readonly Control fenster;

        public FensterKontext(Control fenster)
        {
            this.fenster = fenster;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            fenster.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            fenster.Invoke(d, state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    /// <summary>
    /// Beantwortet die modalen Dialoge wie ein Benutzer: Dateidialog mit Pfad bestätigen, Rückfragen
    /// mit dem ersten Knopf (Ja), Meldungen (IXRORA_msgbox) merken und mit OK schließen.
    /// </summary>
    internal class DialogBenutzer : IDisposable
    {
        public readonly List<string> Meldungen = new List<string>();
        private readonly string pfad;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        private readonly Dictionary<Form, int> gesehen = new Dictionary<Form, int>();

        public DialogBenutzer(string pfad)
        {
            this.pfad = pfad;
            timer.Tick += Antworten;
            timer.Start();
        }

        private void Antworten(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
                return;
            // erst beim dritten Tick antworten: Monos Dateidialog legt zuvor noch Vorschaubilder an
            int ticks;
            gesehen.TryGetValue(dialog, out ticks);
            gesehen[dialog] = ++ticks;
            if (ticks != 3)
                return;
            List<Control> alle = DownloadUmgebung.Alle(dialog).ToList();
            Control meldung = alle.FirstOrDefault(c => c.Name == "label_Meldung");
            ComboBox dateiname = alle.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            IButtonControl knopf;
            if (meldung != null)
            {
                Meldungen.Add(meldung.Text);
                knopf = dialog.AcceptButton;
            }
            else if (dateiname != null)
            {
                dateiname.Text = pfad;
                knopf = dialog.AcceptButton;
            }
            else
            {
                Meldungen.Add(dialog.Text);
                knopf = alle.OfType<Button>().First();
            }
            // erst nach dem Tick klicken: ein Dialog, den der Klick öffnet, bekommt sonst keine Ticks
            dialog.BeginInvoke((Action)knopf.PerformClick);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
