/*
 * Runs a login dialog for an FTP server. It then grants package access and downloads the package
 * database. The constructor prefills the user name and possibly the password from the INI section
 * "FTP". The designer wires GUI_Login_Load to Shown, where the system proxy can be resolved. The
 * OK button or Enter in either text box runs Anmeldung_pruefenAsync, which connects, checks
 * credentials, download access and permissions in that order. Each step runs only if the one
 * before it succeeded. The steps set the public flags Login_OK, FileDL, freiePakete and DBokay,
 * and a successful database download disposes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using SYVOVEL._03Zusatzklassen;
using MibeNor;
using LanriRia;
using FluentFTP;
using GarlaBex;

namespace SYVOVEL._02GUI.Sub
{
    public partial class GUI_Login : IXRORA_Form_LowFix_WithBorder
    {
        #region variables
        //Delegates

        public delegate void EventDelegate(int returncode);

        //Referenzen

        private readonly GUI_Login_Code Code = new GUI_Login_Code();
        /// <summary>
        /// Inside this class the name MessageBox resolves to this field, not to
        /// System.Windows.Forms.MessageBox.
        /// </summary>
        public IXRORA_msgbox MessageBox = new IXRORA_msgbox();

        //Klassenname im Quellcode "Sub.GUI_Login"
        private Type KlassenName;

        /// <summary>
        /// Result flags for the caller, all set by Anmeldung_pruefenAsync: Login_OK after
        /// credentials pass, FileDL after download access passes, freiePakete after the permission
        /// check, DBokay after the database download.
        /// </summary>
        public bool Login_OK = false;
        public bool freiePakete = false;
        public bool DBokay = false;
        public bool FileDL = false;
        private Point startPoint = new Point(0, 0);
        public bool drag = false;
        /// <summary>
        /// Stays false until the constructor ends, so PROXY_CheckedChanged ignores the change fired
        /// by setting PROXY.Checked during construction.
        /// </summary>
        private bool formloaded = false;

        #endregion

        #region KeyboardStatus

        // Tastenstatus abfragen
        [DllImport("user32.dll")]
        public static extern short GetKeyState(int keyCode);

        #endregion

        #region Fensterbeginn

        /// <summary>
        ///     Der Konstruktur der Form
        /// </summary>
        /// <param name="title"></param>
        public GUI_Login(string title)
        {
            InitializeComponent();
            CenterToScreen();
            IXRORA_Label_Title.Text = title;

            // Passed to every log call of this form so entries carry the runtime type.
            KlassenName = GetType();


            Log.schreibe_Logdatei("Login Fenster wird geladen", KlassenName);
            // This raises CheckedChanged, but formloaded is still false, so no proxy lookup
            // happens here.
            PROXY.Checked = ti.settings.Proxy;

            // Form Title in eine var packen
            Text = ti.Const.title;

            // Etwas interaktiver machen
            GUI_Login_Textbox_Benutzername.enableEmptyText();
            GUI_Login_Textbox_Passwort.enableEmptyText();


            // Gespeicherte Kennwort Laden
            GUI_Login_Checkbox_PW_Speichern.Checked =
                Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "Save_PW", "FALSE"));


            // Falls back to ti.settings.Default_User when the INI has no stored user.
            GUI_Login_Textbox_Benutzername.Text = ti.settings.INI.IniReadValue("FTP", "User", ti.settings.Default_User);
            label1.Text = "FTP-Server: " + ti.settings.FTP_Server;

            // The stored password is encrypted, so it is decrypted before display; ti.settings.pw
            // is the fallback when the key is absent.
            if (GUI_Login_Checkbox_PW_Speichern.Checked)
            {
                GUI_Login_Textbox_Passwort.Text =
                    DRANODORCrypt.Decrypt(ti.settings.INI.IniReadValue("FTP", "password", ti.settings.pw));
            }


            // For the default user, the decrypted default password replaces whatever was loaded
            // above, even when saving is switched off.
            if (GUI_Login_Textbox_Benutzername.Text == ti.settings.Default_User)
            {
                GUI_Login_Textbox_Passwort.Text = DRANODORCrypt.Decrypt(ti.settings.Default_PW);
            }

            Log.schreibe_Logdatei("Login Fenster laden abgeschlossen", KlassenName);
            formloaded = true;
        }

        #endregion

        #region Klassenmethoden

        /// <summary>
        /// Returns { host, port } as strings for the system proxy of a fixed URI. When that URI
        /// bypasses the proxy, it returns { "0", "0" }, which check_proxy reads as no proxy.
        /// </summary>
        public static string[] get_proxy()
        {
            var WP = WebRequest.GetSystemWebProxy();
            var uri = new Uri("http://packages.vendor.example");

            if (!WP.IsBypassed(uri))
            {
                var Proxy_uri = WP.GetProxy(uri);
                var Proxy_IP = Proxy_uri.Host;
                var Proxy_PORT = Proxy_uri.Port.ToString();
                Console.WriteLine("Proxy: {0}, Port: {1}", Proxy_IP, Proxy_PORT);

                return new[] {Proxy_IP, Proxy_PORT};
            }

            return new[] {"0", "0"};
        }

        /// <summary>
        /// The OK button is disabled before the first await and re-enabled in the final finally.
        /// The second try block runs even after the first one fails; its Login_OK and FileDL guard
        /// then skips the download.
        /// </summary>
        private async Task Anmeldung_pruefenAsync()
        {
            GUI_Login_Button_OK.Enabled = false;
            try
            {
                GUI_Login_Code.set_login_settings(GUI_Login_Textbox_Benutzername.Text,
                    GUI_Login_Textbox_Passwort.Text);
                StatusFoot_Set("Prüfe Server Verbindung...");
                // Forces the status text to paint now, before the connection attempt.
                Update();
                Cursor.Current = Cursors.WaitCursor;

                // This is the method's only await; every check and download after it runs
                // synchronously on the UI thread.
                await FTP.Code.a_con();

                var reply = FTP.Code.get_reply();
                Log.schreibe_Logdatei("Verbindung mit Connection-Type: " + FTP.Code.get_con_type()
                                                                         + " und Data-Connection-Type: " +
                                                                         FTP.Code.get_DataConnection_type(),
                    GetType());


                // Each failed stage writes its own status text and leaves the later flags at their
                // previous values.
                if (GUI_Login_Code.connect())
                {
                    StatusFoot_Set("Anmelde Daten...");
                    if (GUI_Login_Code.check_credentials())
                    {
                        Login_OK = true;
                        StatusFoot_Set("Prüfe Zugangsberechtigung...");
                        if (GUI_Login_Code.check_filedl())
                        {
                            FileDL = true;


                            StatusFoot_Set("Prüfe Benutzerrechte...");
                            if (GUI_Login_Code.check_permission())
                            {
                                freiePakete = true;
                                // The settings file goes under CommonApplicationData, and its
                                // folder is created if missing.
                                var QUATEREX_INPUT_PATH = Path.Combine(
                                    Environment.GetFolderPath(
                                        Environment.SpecialFolder.CommonApplicationData), "DRANODOR",
                                    "QUATEREX-CONSOLE",
                                    "FTP",
                                    "glb_settings.dat");

                                if (!Directory.Exists(Path.GetDirectoryName(QUATEREX_INPUT_PATH)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(QUATEREX_INPUT_PATH));
                                }


                                // The download's return value is appended to the typed user name
                                // and passed to Logon_Kunde_Set. The local copy is deleted right
                                // away.
                                var username = GUI_Login_Code.Download_QUATEREX_Einstellungen(
                                    @"QUATEREX-PAKETE (kostenfrei für DRIVE und PCW)/Pakete Daten/glb_input32.dat",
                                    QUATEREX_INPUT_PATH);
                                File.Delete(QUATEREX_INPUT_PATH);

                                ti.settings.LizenzOK = QUATEREX_FTP.Logon_Kunde_Set(GUI_Login_Textbox_Benutzername.Text +
                                                                               username);
                            }
                            else
                            {
                                // Without the permission the licence is still marked OK, and the
                                // status text tells the user that only free packages are
                                // available.
                                StatusFoot_Set("Zugriff nur auf freie Pakete!");
                                ti.settings.LizenzOK = true;
                            }
                        }
                        else
                        {
                            StatusFoot_Set("Anmelde-Daten falsch bitte prüfen!");
                        }
                    }
                    else
                    {
                        StatusFoot_Set("Anmeldedaten falsch!");
                    }
                }
                else
                {
                    StatusFoot_Set("Server Verbindung nicht möglich!");
                }
            }
            catch (Exception ex)
            {
                StatusFoot_Set("Fehler: " + ex.Message);
                ExceptionHandler.Error_Handler(ex, "");
                // Only Login_OK is reset here; flags set before the exception keep their values.
                Login_OK = false;
            }

            try
            {
                // Settings are written and the database is loaded only when both the credential
                // check and the download check passed.
                if (Login_OK && FileDL)
                {
                    ti.settings.INI.IniWriteValue("FTP", "User", GUI_Login_Textbox_Benutzername.Text);
                    // The password is written only when the checkbox is ticked. An older stored
                    // value then stays in the INI, but Save_PW=False stops the constructor from
                    // loading it.
                    if (GUI_Login_Checkbox_PW_Speichern.Checked)
                    {
                        ti.settings.INI.IniWriteValue("FTP", "password",
                            DRANODORCrypt.Crypt(GUI_Login_Textbox_Passwort.Text));
                    }

                    ti.settings.INI.IniWriteValue("FTP", "Save_PW", GUI_Login_Checkbox_PW_Speichern.Checked.ToString());

                    ti.settings.pw = GUI_Login_Textbox_Passwort.Text;
                    ti.settings.username = GUI_Login_Textbox_Benutzername.Text;

                    StatusFoot_Set("Datenbank runterladen!");


                    // Both 1 and 226 count as success; 226 is the FTP reply code for a completed
                    // transfer.
                    var result = Code.PaketeDB_laden();

                    // Any other result triggers one retry in passive mode. For example, a first
                    // result of 550 switches to PASV and calls PaketeDB_laden again, and a 226 on
                    // that retry sets DBokay.
                    if (result != 226 && result != 1)
                    {
                        Log.schreibe_Logdatei("Download über:"
                                              + FTP.Code.get_DataConnection_type()
                                              + " fehlgeschlagen wechsel auf PASV", GetType());
                        FTP.Code.set_connection_type(FtpDataConnectionType.PASV);
                        result = Code.PaketeDB_laden();
                    }


                    if (result == 1 || result == 226)
                    {
                        StatusFoot_Set("Datenbank runtergeladen starte Programm!");
                        DBokay = true;
                        // Disposing the form ends the dialog; the caller then reads the public
                        // flags.
                        Dispose();
                    }
                    else
                    {
                        StatusFoot_Set("Fehler beim Download der Datenbank. Bitte Log prüfen.");
                        DBokay = false;
                    }
                }
            }
            catch (Exception ex)
            {
                StatusFoot_Set("Ausnahmefehler beim Download der Datenbank: " + ex.Message);
                ExceptionHandler.Error_Handler(ex, "");
                DBokay = false;
            }
            finally
            {
                GUI_Login_Button_OK.Enabled = true;
            }
        }

        private void StatusFoot_Set(string text)
        {
            Label_StatusFoot.Text = text;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// The task is not awaited (warning 4014 suppressed), and the method catches its own
        /// exceptions.
        /// </summary>
        private void GUI_Login_Button_OK_Click(object sender, EventArgs e)
        {
            #pragma warning disable 4014
            Anmeldung_pruefenAsync();
            #pragma warning restore 4014
        }

        /// <summary>
        /// Enter in the user name box starts the same login as the OK button.
        /// </summary>
        private void GUI_Login_Textbox_Benutzername_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                #pragma warning disable 4014
                Anmeldung_pruefenAsync();
                #pragma warning restore 4014
            }
        }

        /// <summary>
        /// Enter in the password box also starts the login.
        /// </summary>
        private void GUI_Login_Textbox_Passwort_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                #pragma warning disable 4014
                Anmeldung_pruefenAsync();
                #pragma warning restore 4014
            }
        }

        /// <summary>
        /// Closes the dialog without touching the flags, so they keep the values from earlier
        /// attempts, or false if none.
        /// </summary>
        private void GUI_Login_Button_Beenden_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Runs on Shown, not Load. DoEvents lets the window paint before the proxy lookup, and the
        /// OK button, created disabled in the designer, is enabled only afterwards.
        /// </summary>
        private void GUI_Login_Load(object sender, EventArgs e)
        {
            Application.DoEvents();

            // test der einstellungen
            if (ti.settings.Proxy)
            {
                check_proxy(true);
            }


            StatusFoot_Set("");
            GUI_Login_Button_OK.Enabled = true;
        }

        private void check_proxy(bool check)
        {
            if (check)
            {
                Cursor.Current = Cursors.WaitCursor;
                StatusFoot_Set("Prüfe Proxy Einstellungen");
                Update();
                var myproxy = get_proxy();

                ti.settings.proxy_info.Host = myproxy[0];
                ti.settings.proxy_info.Port = int.Parse(myproxy[1]);

                Cursor.Current = Cursors.Default;
                if (ti.settings.proxy_info.Host != "0")
                    StatusFoot_Set("Proxy: " + ti.settings.proxy_info.Host + ":" +
                                   ti.settings.proxy_info.Port);
                else
                {
                    StatusFoot_Set("");
                }

                Update();
            }
        }

        /// <summary>
        /// Unchecking only clears the status text; proxy_info keeps the values from the last
        /// lookup.
        /// </summary>
        private void PROXY_CheckedChanged(object sender, EventArgs e)
        {
            if (formloaded)
            {
                if (PROXY.Checked)
                {
                    check_proxy(true);
                }
                else
                {
                    StatusFoot_Set("");
                }
            }
        }

        private void DBDLAlways_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void FTP_DATA_CON_TYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
