/*
 * Gives each test a private temp folder and points the INI path, both log files and the working
 * directory into it, then restores all of these in Dispose. Before it changes anything, the
 * constructor uses reflection to save every writable static field of ti.settings, ti.Const and
 * ti.data, so whatever a test changes there is written back afterwards. MeldungenSchliessen lets a
 * test run code that shows message boxes without blocking, by polling the open forms on a WinForms
 * timer and closing the new ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SYVOVEL;

namespace Tests.SYVOVEL_Dialoge
{
    /// <summary>
    /// Eigener Temp-Ordner je Test: QUATEREX.ini, Logdateien und Arbeitsverzeichnis zeigen dorthin; danach
    /// bekommen ti.settings, ti.Const und ti.data ihre alten Werte zurück.
    /// </summary>
    public abstract class DialogUmgebung : IDisposable
    {
        protected readonly string Ordner;
        private readonly string altIni, altDir;
        private readonly Dictionary<FieldInfo, object> gesichert = new Dictionary<FieldInfo, object>();

        protected DialogUmgebung()
        {
            // The GUID in the name keeps folders from parallel or earlier runs apart.
            Ordner = Path.Combine(Path.GetTempPath(), "syvovel-dialoge-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Ordner);
            foreach (Type typ in new[] { typeof(ti.settings), typeof(ti.Const), typeof(ti.data) })
                foreach (FieldInfo f in typ.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly)
                        gesichert[f] = f.GetValue(null);
            // INI.path is not a field of the three types above, so it is saved separately.
            altIni = ti.settings.INI.path;
            altDir = Environment.CurrentDirectory;
            ti.settings.INI.path = Pfad("QUATEREX.ini");
            ti.Const.log = Pfad("QUATEREX-FTP.log");
            ti.Const.con_log = Pfad("QUATEREX-FTP_connection.log");
            // Both logs start with content, so tests that attach or read them find existing files.
            File.WriteAllText(ti.Const.log, "log\n");
            File.WriteAllText(ti.Const.con_log, "con\n");
            // Relative files the program writes, such as test.pdf, end up in the temp folder.
            Environment.CurrentDirectory = Ordner;
        }

        protected string Pfad(string name)
        {
            return Path.Combine(Ordner, name);
        }

        /// <summary>
        /// Führt aktion aus; jede dabei geöffnete Meldung (ein anderes Fenster als die offenen) wird
        /// gelesen und geschlossen. Liefert die Texte der Meldungen.
        /// </summary>
        protected static List<string> MeldungenSchliessen(Action aktion)
        {
            // Forms that were open before the action are remembered, so only windows opened by the
            // action are read and closed.
            var offen = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) offen.Add(f);
            var texte = new List<string>();
            // A Windows Forms timer ticks on the UI thread. A modal box keeps pumping messages, so
            // ticks still arrive while aktion is blocked inside it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because closing a form changes Application.OpenForms
                // during enumeration.
                foreach (Form f in new List<Form>(ListeOffen()))
                    if (!offen.Contains(f) && f.Visible)
                    {
                        // Texte joins the form's text and every nested control's text recursively,
                        // one per line, so tests can look for the wording with Contains.
                        texte.Add(Texte(f));
                        f.Close();
                    }
            };
            timer.Start();
            try { aktion(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texte;
        }

        private static IEnumerable<Form> ListeOffen()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        private static string Texte(Control c)
        {
            string t = c.Text;
            foreach (Control k in c.Controls) t += "\n" + Texte(k);
            return t;
        }

        public virtual void Dispose()
        {
            // The working directory is moved out of the folder before the folder is deleted below.
            Environment.CurrentDirectory = altDir;
            ti.settings.INI.path = altIni;
            foreach (var g in gesichert)
                g.Key.SetValue(null, g.Value);
            // If a file is still open, the delete throws IOException; the folder is then left
            // behind instead of failing the test.
            try { Directory.Delete(Ordner, true); } catch (IOException) { }
        }
    }
}
