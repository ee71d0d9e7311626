using System;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using LanriRia;

namespace MibeNor
{
    public class QUATEREX_Freigabe
    {
        private static string TEST_FREIGABE = "TestFreigabe.ini";
        
        /// <summary>
        /// Prüfen, ob eine ExportFreigabe (Server) on PE lesen / schreiben kann
        /// </summary>
        public static bool TestFreigabeZugriff(string directory)
        {
            // A missing directory counts as no access before any file is created.
            if (!Directory.Exists(directory))
            {
                return (false);
            }
            string tmpPathSource = Path.Combine(directory, TEST_FREIGABE);
            try
            {
                // A create failure is swallowed. The result then depends only on whether the test
                // file exists.
                FileStream fs = File.Create(tmpPathSource);
                fs.Close();
            }
            catch (Exception) { }
            if (File.Exists(tmpPathSource))
            {
                // A file of this name left from earlier also reaches Delete. An exception from
                // Delete is not caught here.
                File.Delete(tmpPathSource);
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Eine Verbindung zu einer Freigabe aufbauen
        /// </summary>
        /// <remarks>"net use \\Server\Freigabe /user:User Pass"</remarks>
        public static int NetUse_Connect(string server, string user, string password)
        {
            // Returns net's exit code (0 on success), or -1 if net has not exited within 5
            // seconds. The process is not stopped in that case.
            Process p = new Process();
            p.StartInfo.FileName = "net";
            p.StartInfo.Arguments = string.Format("use {0} /user:{1} {2}", QuoteArgument(server), QuoteArgument(user), QuoteArgument(password));
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit(5000);
            int netShareResult;
            try
            {
                netShareResult = p.ExitCode;
            }
            catch (Exception)
            {
                netShareResult = -1;
            }
            p.Close();
            p = null;
            return netShareResult;
        }
        /// <summary>
        /// Eine Verbindung löschen
        /// </summary>
        /// <remarks>"net use /delete *" für alle Verbindungen löschen</remarks>
        public static int NetUse_DisConnect(string lw)
        {
            Process p = new Process();
            p.StartInfo.FileName = "net";
            // With "*", net removes every connection; /y answers its question whether to go on.
            p.StartInfo.Arguments = string.Format("use {0} /delete{1}", QuoteArgument(lw), lw == "*" ? " /y" : "");
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit(5000);
            int netShareResult;
            try
            {
                netShareResult = p.ExitCode;
            }
            catch (Exception)
            {
                netShareResult = -1;
            }
            p.Close();
            p = null;
            return netShareResult;
        }

        /// <summary>
        /// Einen Wert als einzelnes Argument in Anführungszeichen setzen
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
            {
                value = "";
            }
            // "*" must stay bare. If quoted, net treats it as a literal name rather than all
            // connections.
            if (value == "*")
            {
                return value;
            }
            // Null is sent as "". Embedded quotes are escaped, so ab"c becomes "ab\"c", and
            // backslashes before a quote or at the end are doubled, so C:\x\ becomes "C:\x\\".
            value = Regex.Replace(value, @"(\\*)""", "$1$1\\\"");
            return "\"" + Regex.Replace(value, @"(\\+)$", "$1$1") + "\"";
        }
    }
}
