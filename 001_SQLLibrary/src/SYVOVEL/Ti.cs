/*
 * Holds the program's global state as static members. These are the main form used by the label
 * helpers, constants such as the log file path, and the settings that the FTP code reads for proxy
 * use and INI values. All members are reached through the type names.
 */
namespace SYVOVEL
{
    using SYVOVEL._03Zusatzklassen;
    using SYVOVEL.Properties;
    using LanriRia;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using FluentFTP;
    using FluentFTP.Proxy;

    public class ti
    {
        /// <summary>
        /// Must be assigned before any label helper below runs, since they dereference it directly.
        /// The helpers also set the labels without Invoke, so they must be called on the form's UI
        /// thread.
        /// </summary>
        public static GUI_Haupt formMain;

        public static void debug(string debugtext)
        {
            MessageBox.Show(debugtext);
        }

        public static void StatusFoot_SetText(string text)
        {
            formMain.Label_StatusFoot.Text = text;
        }
        public static string StatusFoot_GetText()
        {
            return formMain.Label_StatusFoot.Text;
        }

        public static void InfoPakete_SetText(string text, bool update = false)
        {
            formMain.Label_PaketeHead.Text = text;
            // Control.Update repaints the label at once, so the new text shows even while the UI
            // thread is busy with a long operation.
            if (update) { formMain.Label_PaketeHead.Update(); }
        }

        public class Const
        {
            public static int debug;
            internal static string title;
            /// <summary>
            /// Path of the log file that Log.schreibe_Logdatei appends to on each call.
            /// </summary>
            internal static string log;
            internal static string con_log;

            public class VerSqlDLL
            {
                /// <summary>
                /// Name and version parts as separate strings; together they read 1.1.15.
                /// </summary>
                public const string Name = "DRANODOR-SQL";
                public const string VersionHaupt = "1";
                public const string VersionNeben = "1";
                public const string Build = "15";
            }

            public class Directory
            {
                public class Temp
                {
                    public const string QUATEREX = "QUATEREX";
                }
            }
        }

        public class data
        {
            internal static string exception_collector;
        }

        /// <summary>
        /// A struct used only as a container of static fields; no instance holds any data.
        /// </summary>
        public struct settings
        {
            public static string pw;
            public static string username;
            public static bool FTP_DB_DL_Always;
            ///<summary>
            ///FTP IP Adresse
            ///</summary>
            public static string IP_Adresse;
            public static string Default_User;
            public static string Default_PW;
            public static string FTPDBFile;
            public static string FTP_DB_Filepath;
            public static string FTPDBLocalFilePath;
            public static string FTP_DB_DL_User;
            public static string FTP_DB_DL_PW;
            public static string FTP_Server;
            public static string FTP_Port;
            public static bool FTP_Unknown_Server_Info_Accepted;
            /// <summary>
            /// Read by Code_FTP on each request to choose between the system proxy and no proxy.
            /// </summary>
            public static bool Proxy;
            public static bool multidl;
            public static Form sender;
            public static KeyEventArgs key;
            public static EventArgs e;
            public static string dbQUATEREX;
            public static string dbQUATEREX_Kennwort;
            public static string dlPath;
            public static string TestPath1;
            public static string TestPath2;
            public static FileStream logstream;
            /// <summary>
            /// Created on first use of settings, from QUATEREX.ini in the directory that
            /// DRANODOR_File returns. An exception there becomes a TypeInitializationException on
            /// every later access to settings.
            /// </summary>
            public static DRANODORIniFile INI = new DRANODORIniFile(Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "QUATEREX.ini"));
            public static ProxyInfo proxy_info = new ProxyInfo();
            public static bool LizenzOK = false;
            public static bool auto_update = true;
            public static bool local_dl = false;
            public static FtpDataConnectionType FTP_CON_TYP;
            internal static string additional_Status_text;
        }
    }

}
