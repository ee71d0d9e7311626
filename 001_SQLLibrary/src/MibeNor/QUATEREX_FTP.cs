/*
 * Handles licence activation and package metadata through ini files. Logon_Kunde_Set checks a
 * "number,months" string and writes the result to the [Lizenz] section of QUATEREX.ini in the
 * entry assembly's folder. GetDs_fromPaket extracts DranodorPacket.ini from a package archive into
 * a temp directory and fills a TabellePaket from its PACKET and RETURN_CODE keys. If the archive
 * also holds DranodorPacket.txt, GetHinweis reads it as the notes text. WriteDs_PaketIni then
 * copies the raw ini text into the same record.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using static SQL_Library.Typ;
using LanriRia;

namespace MibeNor
{
    public class QUATEREX_FTP
    {
        /// <summary>
        /// Stores a licence activation from "Kundennummer,Monate" into QUATEREX.ini next to the entry
        /// assembly. LogonError ends as 0 on success, 1 for fewer than two fields, 2 for a customer
        /// number that is not 5 characters, or 3 for a period that is not 1 to 12.
        /// </summary>
        public static bool Logon_Kunde_Set(string strSettings)
        {
            bool erg;

            try
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "QUATEREX.ini");
                DRANODORIniFile ini = new DRANODORIniFile(path);

                // Writes 9 first, so if a later step throws, the outer catch returns false and 9
                // remains the recorded error.
                ini.IniWriteValue("Lizenz", "LogonError", "9");
                // A null strSettings throws here and ends in the outer catch. Fields after the
                // second are ignored, so "12345,6,x" is accepted.
                string[] strData = strSettings.Split(',');
                if (strData.Length < 2)
                {
                    ini.IniWriteValue("Lizenz", "LogonError", "1");
                    return false;
                }

                string strKundennummer = strData[0];
                // Only the length is checked, so any five characters pass, digits or not.
                if (strKundennummer.Length != 5)
                {
                    ini.IniWriteValue("Lizenz", "LogonError", "2");
                    return false;
                }

                int tmpZeitraum = 0;
                try
                {
                    // Non-numeric or empty text, such as "abc" or "", throws here and is reported
                    // as error 3, the same code as an out-of-range period.
                    tmpZeitraum = Convert.ToInt32(strData[1]);
                }
                catch
                {
                    ini.IniWriteValue("Lizenz", "LogonError", "3");
                    return false;
                }

                // Accepts 1 to 12: "12345,0" and "12345,13" both give error 3.
                if (tmpZeitraum <= 0 || tmpZeitraum > 12)
                {
                    ini.IniWriteValue("Lizenz", "LogonError", "3");
                    return false;
                }

                DateTime dateNow = DateTime.Now;
                String strDateCheck = dateNow.ToShortDateString();

                string strDateCheckNext;
                DateTime dateAdd = DateTime.Now;
                // AddMonths clamps to the end of the target month, so Jan 31 plus 1 month gives
                // the last day of February. Both dates are formatted as culture-dependent short
                // date strings.
                dateAdd = dateAdd.AddMonths(tmpZeitraum);
                strDateCheckNext = dateAdd.ToShortDateString();
                // The key is the customer number followed by today's date text, and both are
                // stored below as LogonKundennummer and LogonDateCheck.
                string key = strKundennummer + strDateCheck;
                strDateCheckNext = DRANODORCrypt.Crypt(strDateCheckNext, key);

                // Die erlaubte Freigabe eintragen
                ini.IniWriteValue("Lizenz", "LogonKundennummer", strKundennummer);
                ini.IniWriteValue("Lizenz", "LogonDateCheck", strDateCheck);
                ini.IniWriteValue("Lizenz", "LogonDateCheckNext", strDateCheckNext);
                // Error 0 is written only after all three licence values are in place.
                ini.IniWriteValue("Lizenz", "LogonError", "0");
                ini = null;
                erg = true;
            }
            catch
            {
                // Any exception gives false, and LogonError keeps the last value written, normally
                // 9.
                erg = false;
            }
            return erg;
        }

        /// <summary>
        /// Aus dem zip DranodorPacket.ini, DranodorPacket.txt auspacken und eine TabellePaket erstellen
        /// </summary>
        /// <param name="pathPaket">Pfad auf das Paket</param>
        /// <param name="directoryTmp">Extract von DranodorPacket.ini</param>
        /// <param name="dsPaket">Die zu erstellende TabellePaket</param>
        public static bool GetDs_fromPaket(string pathPaket, string directoryTmp, ref TabellePaket dsPaket)
        {
            // Only DranodorPacket.ini is required. Without it dsPaket is left untouched.
            bool ok = DKSzipFile.extractFileOfZipfile(directoryTmp, pathPaket, "DranodorPacket.ini");
            if (!ok)
            {
                return false;
            }
            string pathPaketIni = Path.Combine(directoryTmp, "DranodorPacket.ini");
            DRANODORIniFile paketIni = new DRANODORIniFile(pathPaketIni);
            dsPaket.Name = paketIni.IniReadValue("PACKET", "Name", "");
            dsPaket.ID = paketIni.IniReadValue("PACKET", "ID", "");
            dsPaket.Version = paketIni.IniReadValue("PACKET", "Version", "");
            dsPaket.DateiName = paketIni.IniReadValue("PACKET", "Install", "");
            dsPaket.Creator = paketIni.IniReadValue("PACKET", "Creator", "");

            // Uninstall is true only when UninstallCmd has a non-empty value.
            dsPaket.Uninstall = true;
            if (paketIni.IniReadValue("PACKET", "UninstallCmd", "") == "")
            {
                dsPaket.Uninstall = false;
            }

            // Typ Konfiguration
            {
                dsPaket.Konfigurationspaket = false;
                // The comparison is exact and case-sensitive, so only "Wartung" marks a
                // configuration package.
                if (paketIni.IniReadValue("PACKET", "Typ", "") == "Wartung")
                {
                    dsPaket.Konfigurationspaket = true;
                }
            }

            {
                // Looks first in [RETURN_CODE] OK, then in [PACKET] RetCodeOK, and defaults to
                // "0". Convert.ToUInt32 throws on values such as "-1" or "abc", and that exception
                // is not caught here.
                string str = paketIni.IniReadValue("RETURN_CODE", "OK", "");
                if (str == "")
                {
                    str = paketIni.IniReadValue("PACKET", "RetCodeOK", "");
                }
                if (str == "")
                {
                    str = "0";
                }
                dsPaket.ReturCodeOK = Convert.ToUInt32(str);
            }

            dsPaket.Prioritaet = Const.PAKET_PRIORITAET_STANDARD;
            // The Date property keeps today's date and sets the time to midnight.
            dsPaket.Datum = DateTime.Now.Date;
            dsPaket.NotShown = false;

            // Hinweise erstellen
            {
                // The notes file is optional; if it is not in the archive, Hiweis keeps its
                // previous value.
                bool ok1 = DKSzipFile.extractFileOfZipfile(directoryTmp, pathPaket, "DranodorPacket.txt");
                if (ok1)
                {
                    string pathPaketTxt = Path.Combine(directoryTmp, "DranodorPacket.txt");
                    dsPaket.Hiweis = GetHinweis(pathPaketTxt);
                }
            }

            // GetDs_fromPaket returns true once the ini was extracted, whatever WriteDs_PaketIni
            // reports.
            WriteDs_PaketIni(pathPaketIni, ref dsPaket);
            return true;
        }

        /// <summary>
        /// Holt die gesamte DranodorPacket.ini und füllt PaketIni
        /// </summary>
        public static bool WriteDs_PaketIni(string pathDranodorPaketIni, ref TabellePaket dsPaket)
        {
            DRANODORIniFile ini = new DRANODORIniFile(pathDranodorPaketIni);
            // Cleared first, so a read that fails midway leaves only the lines read so far.
            dsPaket.PaketIni = "";
            try
            {
                using (StreamReader sr = new StreamReader(ini.path, Encoding.Default))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Each line is rejoined with CRLF, so the last line gets one even if the
                        // file lacked it.
                        dsPaket.PaketIni += line + "\r\n";
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Die Hinweise von DranodorPacket.txt lesen
        /// </summary>
        private static string GetHinweis(string path)
        {
            DRANODORIniFile ini = new DRANODORIniFile(path);
            string erg = "";
            try
            {
                using (StreamReader sr = new StreamReader(ini.path, Encoding.Default))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        erg = erg + line + "\r\n";
                    }
                    // Only spaces, CR and LF are trimmed. A file holding nothing but these gives
                    // "", while one containing tabs is returned as is.
                    if (erg.TrimStart(' ', '\n', '\r') == "")
                    {
                        return "";
                    }
                    return erg;
                }
            }
            catch (Exception)
            {
                // On a read error the text collected so far is returned, not an empty string.
                return erg;
            }
        }
    }
}
