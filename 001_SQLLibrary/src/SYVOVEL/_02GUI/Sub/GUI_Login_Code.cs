/*
 * Sets up and uses the shared FTP.Code helper for login and downloads. set_login_settings stores
 * credentials, server, port and data connection type from ti.settings, and the checks and
 * downloads then run against that configuration, so it has to be called first. Downloads count as
 * successful only on reply 226. The settings file is reduced to its first line with a leading
 * comma, and two switches translate connection-type names to FluentFTP values and back.
 */
using FluentFTP;
using System;

namespace SYVOVEL._02GUI.Sub
{
    class GUI_Login_Code
    {
        /// <summary>
        /// Configures the FTP helper with the given credentials, then reports whether the file at
        /// dateipfad can be checked. The wait cursor set here is not reset in this method.
        /// </summary>
        public bool Anmelde_Daten_pruefen(string Benutzername, string Passwort, string dateipfad)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            set_login_settings(Benutzername, Passwort);

            return FTP.Code.check_file(dateipfad);
        }

        /// <summary>
        /// Tries to connect at most twice and reports the final connection state.
        /// </summary>
        public static bool connect()
        {
            FTP.Code.connect();
            if (!FTP.Code.connected())
            {
                FTP.Code.connect();
            }
            if (!FTP.Code.connected()) { return false; }
            return true;
        }

        public static bool check_connection()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            return FTP.Code.check_connection();
        }

        public static bool check_credentials()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            return FTP.Code.check_credentials();
        }

        public static bool check_permission()
        {
            return FTP.Code.check_file(@ti.settings.TestPath1);
        }

        public static bool check_filedl()
        {
            return FTP.Code.check_file(ti.settings.FTP_DB_Filepath);
        }

        public static void set_login_settings(string Benutzername, string Passwort)
        {
            FTP.Code.setCreds(Benutzername, Passwort);
            // ohne FTP_Port in der QUATEREX.ini der Standard-Port 21
            FTP.Code.setServerAdress(ti.settings.FTP_Server, string.IsNullOrEmpty(ti.settings.FTP_Port) ? 21 : Convert.ToInt32(ti.settings.FTP_Port));
            FTP.Code.set_connection_type(ti.settings.FTP_CON_TYP);
        }

        public int PaketeDB_laden()
        {
            // Creates the local target folder first so the download has a place to write.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ti.settings.FTPDBLocalFilePath));
            int result = FTP.Code.stream_download(ti.settings.FTP_DB_Filepath, ti.settings.FTPDBLocalFilePath);
            // 226 is the FTP reply for a completed transfer. ToString uses the current culture,
            // and Replace strips a midnight time so only the date part is stored.
            if (result == 226) { ti.settings.INI.IniWriteValue("FTP", "FTP_DB_DL_Date", DateTime.Today.ToString().Replace(" 00:00:00", "")); }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return result;
        }
        public static string Download_QUATEREX_Einstellungen(string Quelle, string glb_settings_file)
        {
            int result = 0;
            try
            {
                // If this attempt throws, the helper is switched to PASV mode before the next
                // download.
                result = FTP.Code.stream_download(@"QUATEREX-PAKETE (kostenfrei für DRIVE und PCW)/Pakete Daten/glb_input32.ini", glb_settings_file);
            }
            catch (Exception)
            {
                Log.schreibe_Logdatei("Exception on download: " + glb_settings_file + ". chaning to PASV-Mode");
                FTP.Code.set_connection_type(FtpDataConnectionType.PASV);
            }
            // This download is outside the try block, so an exception from it reaches the caller.
            result = FTP.Code.stream_download(@"QUATEREX-PAKETE (kostenfrei für DRIVE und PCW)/Pakete Daten/glb_input32.ini", glb_settings_file);
            // Stays ",0" when the transfer does not end with 226.
            string result1 = ",0";
            if (result == 226)
            {
                System.IO.StreamReader Dateiinhalt_glb_settings = new System.IO.StreamReader(glb_settings_file);

                try
                {
                    // If the file is empty, ReadLine gives null and the result is just ",".
                    result1 = "," + Dateiinhalt_glb_settings.ReadLine();
                }
                catch (Exception ex)
                {
                    _03Zusatzklassen.ExceptionHandler.Error_Handler(ex, "");
                }
                finally
                {
                    // Closing in finally releases the file even when reading fails.
                    Dateiinhalt_glb_settings.Close();
                }
            }
            return result1;
        }
        public static FtpDataConnectionType get_FTP_DataConnectionType(string type)
        {
            // Any string not listed below, including null, falls back to PASV.
            FtpDataConnectionType result = FtpDataConnectionType.PASV;
            switch (type)
            {
                case "Auto-Passive":
                    result = FtpDataConnectionType.AutoPassive;
                    break;

                case "Passive":
                    result = FtpDataConnectionType.PASV;
                    break;

                case "Extended-Passive":
                    result = FtpDataConnectionType.EPSV;
                    break;

                case "Auto-Active":
                    result = FtpDataConnectionType.AutoActive;
                    break;
            }
            return result;
        }
        public static string get_FTP_DataConnectionTypeString(FtpDataConnectionType type)
        {
            // Enum values without a case map to "Passive". The four named values map back to the
            // same strings get_FTP_DataConnectionType accepts.
            string result = "Passive";
            switch (type)
            {
                case FtpDataConnectionType.AutoPassive:
                    result = "Auto-Passive";
                    break;
                case FtpDataConnectionType.PASV:
                    result = "Passive";
                    break;
                case FtpDataConnectionType.EPSV:
                    result = "Extended-Passive";
                    break;
                case FtpDataConnectionType.AutoActive:
                    result = "Auto-Active";
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
