/*
 * Reads and writes one INI file through the Windows profile API in kernel32, keyed by the path
 * given to the constructor. Values go in and out as strings, and key names come back from the API
 * as one null-separated buffer that is doubled until it fits. Section names are found by scanning
 * the file text for bracketed headers instead. Get_Int64 and Get_Int32 parse a stored value as
 * hexadecimal and return -1 when that fails.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace LanriRia
{
    public class DRANODORIniFile
    {

        public string path;
        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string Section, string Key, string Value, StringBuilder Result, int Size, string FileName);
        /// <summary>
        /// Passing 0 as Key hands the API a null key name, which makes it return every key of the
        /// section, null-separated.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, int Key, string Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(int Section, string Key, string Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);

        /// <summary>
        /// ini dateiname angeben
        /// </summary>
        /// <param name="INIPath"></param>
        public DRANODORIniFile(string INIPath)
        {
            // A path without a directory makes the profile API look in the Windows folder, not the
            // working folder.
            path = INIPath;
        }


        /// <summary>
        /// Schreiben eines Strings
        /// </summary>
        /// <param name="Section">Main</param>
        /// <param name="Key">Value</param>
        /// <param name="Value">Hallo Welt</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Creates the file, section or key as needed; a null Value makes the API delete the
            // key.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// Lesen eines Strings
        /// </summary>
        /// <param name="Section">Main</param>
        /// <param name="Key">Value</param>
        /// <param name="Default">default</param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key, string Default)
        {
            StringBuilder resultsb = new StringBuilder(64000);
            // The API's own default is empty, so an empty result below covers both a missing key
            // and a key stored with no value.
            int cc = DRANODORIniFile.GetPrivateProfileString(Section, Key, "", resultsb, 64000, this.path);

            string result = "";


            if (resultsb.Length > 0)
            {
                result = resultsb.ToString();
            }
            else
            {
                result = Default;
            }

            return result;
        }

        /// <summary>
        /// Alle schlüssel einer Section suchen
        /// </summary>
        /// <param name="section">Main</param>
        /// <returns></returns>
        public string[] IniReadKeys(string section)
        {
            int MAX_BUFFER = 4096;
            while (true)
            {
                byte[] btr = new byte[MAX_BUFFER];
                int nReceived = DRANODORIniFile.GetPrivateProfileString(section, 0, "", btr, MAX_BUFFER, this.path);
                // When the key list does not fit, the API returns the buffer size minus 2, so that
                // count means retry with twice the buffer, 4096 then 8192 and so on.
                if (nReceived < (MAX_BUFFER - 2))
                {
                    // Drops the final null so Split gives no trailing empty entry: "a\0b\0" with 4
                    // received becomes "a\0b", then {"a","b"}. An empty section gives {""}, and
                    // non-ASCII bytes decode as '?'.
                    string m = Encoding.ASCII.GetString(btr, 0, nReceived - (nReceived > 0 ? 1 : 0));
                    return m.Split('\0');
                }
                MAX_BUFFER = MAX_BUFFER * 2;
            }
        }

        /// <summary>
        /// Alle sektionen einer INI Datei holen
        /// </summary>
        /// <returns></returns>
        public string[] IniReadSections()
        {
            // Reads the file text directly, so a missing file throws from the StreamReader.
            string SectionName = null;
            int sectionCount = 0;

            // Einlesen in StreamReader
            using (StreamReader sr = new StreamReader(path, Encoding.Default))
            {
                // Einlese-Zeile
                string Line;

                // Lese jede Line der Datei
                while ((Line = sr.ReadLine()) != null)
                {
                    // Empty lines are skipped first because Line[0] would throw on them.
                    if (Line == "")
                    {
                        continue;
                    }
                    // Prüfen ob Erste Char [ ixrora
                    if (Convert.ToString(Line[0]) != "[")
                    {
                        // Only lines beginning with '[' and ending with ']' count, so surrounding
                        // spaces hide a header.
                        continue;
                    }

                    //Prüfen ob Letzte Char ] ixrora
                    if (Convert.ToString(Line[Line.Length - 1]) != "]")
                    {
                        continue;
                    }

                    //Anfang und Ende Zeichen löschen
                    Line = Line.Substring(1, Line.Length - 2);

                    //Array File erzeugen
                    if (SectionName == null)
                    {
                        SectionName += Line;
                    }
                    else
                    {
                        SectionName = SectionName + "," + Line;
                    }

                    sectionCount = sectionCount + 1;
                }
            }

            // Without any section header the list stays empty.
            return SectionName == null ? new string[0] : SectionName.Split(',');
        }

        public long Get_Int64(string sektion, string key)
        {
            //0x1000C0 int64 
            try
            {
                // A stored "1000C0" or "0x1000C0" gives 1048768; a missing key gives "" and so -1.
                return Convert.ToInt64(IniReadValue(sektion, key, ""), 16);
            }
            catch
            {
                return -1;
            }
        }
        public int Get_Int32(string sektion, string key)
        {
            //0x1000C0 int32 
            try
            {
                // "FFFFFFFF" parses to -1 as well, the same as a failed parse.
                return Convert.ToInt32(IniReadValue(sektion, key, ""), 16);
            }
            catch
            {
                return -1;
            }
        }

    }


}
