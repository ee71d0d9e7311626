using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LanriRia
{
   /// <summary>
   /// Reads a whole INI file into memory. Section and key names are stored upper-case, and values
   /// keep their text. Changes reach disk only through SaveSettings.
   /// </summary>
   public class DRANODORIniParser
    {
        /// <summary>
        /// Keys are SettingKey structs, and the default struct equality compares both fields.
        /// Lookups therefore need exactly the upper-cased names.
        /// </summary>
        private Hashtable hashTable = new Hashtable();
        private string iniFilePath;
        private List<string> listSection;

        private struct Setting
        {
            public string Section;
            /// <summary>
            /// KeyIdx is the position of the key within its section and sets the order returned by
            /// GetKeys.
            /// </summary>
            public int KeyIdx;
            public string Value;
            public string Key;
        }

        
        private struct SettingKey
        {
            public string Section;
            public string Key;
        }

        private struct SettingValue
        {
            public string Value;
            public int KeyIdx;
        }

        /// <summary>
        /// Liest eine INI Datei in einer Hashtable 
        /// </summary>
        /// <param name="iniPath">
        /// Vollständiger Pfad zur INI Datei</param>
        public DRANODORIniParser(string iniPath)
        {
            // A missing file throws FileNotFoundException. A key repeated in one section makes Add
            // throw, and that exception leaves the constructor.
            TextReader iniFile = null;
            string strLine = null;
            string currentSection = null;
            string[] keyPair = null;
            int keyIdx = 0;

            listSection = new List<string>();
            iniFilePath = iniPath;

            if (File.Exists(iniPath))
            {
                try
                {
                    iniFile = new StreamReader(iniPath, System.Text.Encoding.Default);
                    strLine = iniFile.ReadLine();

                    while (strLine != null)
                    {
                        if (strLine != "")
                        {
                            // Begin einer neuen Sektion
                            if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                            {
                                // Neue Sektion bildden
                                currentSection = strLine.Substring(1, strLine.Length - 2).ToUpper();
                                // A repeated section header is listed twice and restarts KeyIdx at
                                // 0.
                                listSection.Add(currentSection);
                                keyIdx = 0;
                            }
                            else
                            {
                                SettingValue tmp;
                                tmp.Value = "";

                                // Splits at the first '=' only, so "Url=a=b" gives key URL and
                                // value "a=b". Spaces are kept, so "A = b" gives key "A " and
                                // value " b". A line without '=' becomes a key with an empty
                                // value.
                                keyPair = strLine.Split(new char[] { '=' }, 2);

                                if (currentSection == null)
                                {
                                    // Lines before any header go to section ROOT, which is not
                                    // added to listSection.
                                    currentSection = "ROOT";
                                }

                                if (keyPair.Length > 1)
                                {
                                    tmp.Value = keyPair[1];
                                }

                                tmp.KeyIdx = keyIdx;

                                // Daten lesen
                                SettingKey key;
                                key.Section = currentSection;
                                key.Key = keyPair[0].ToUpper();

                                hashTable.Add(key, tmp);
                                keyIdx = keyIdx + 1;
                            }
                        }
                        strLine = iniFile.ReadLine();
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (iniFile != null)
                    {
                        iniFile.Close();
                    }
                }
            }
            else
            {
                throw new FileNotFoundException("Unable to locate " + iniPath);
            }
        }
        /// <summary>
        /// Liest eine INI Datei in einer Hashtable 
        /// </summary>
        /// <param name="iniFile">
        /// Eine geöffnete INI Datei</param>
        public DRANODORIniParser(StringReader iniFile)
        {
            // No file path is kept here, so SaveSettings needs an explicit path. An exception
            // leaves the constructor, as with the file constructor.
            string strLine = null;
            string currentSection = null;
            string[] keyPair = null;
            listSection = new List<string>();

            int keyIdx = 0;
            try
            {
                strLine = iniFile.ReadLine();

                while (strLine != null)
                {
                    int len = strLine.Length;

                    if (strLine != "")
                    {
                        // Begin einer neuen Sektion
                        if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                        {
                            // Neue Sektion bildden
                            currentSection = strLine.Substring(1, strLine.Length - 2).ToUpper();
                            listSection.Add(currentSection);
                            keyIdx = 0;
                        }
                        else
                        {
                            SettingValue tmp;
                            tmp.Value = "";

                            keyPair = strLine.Split(new char[] { '=' }, 2);

                            if (currentSection == null)
                            {
                                currentSection = "ROOT";
                            }

                            if (keyPair.Length > 1)
                            {
                                tmp.Value = keyPair[1];
                            }

                            tmp.KeyIdx = keyIdx;

                            // Schlüssel lesen
                            SettingKey key;
                            key.Section = currentSection;
                            key.Key = keyPair[0].ToUpper();

                            //key doppelt vorhanden
                            string val = GetValue(key.Section, key.Key, "");
                            // A key that already holds a non-empty value is skipped, so its first
                            // value wins; one held with an empty value takes the new one.
                            if (val == "")
                            {
                                hashTable[key] = tmp;
                                keyIdx = keyIdx + 1;
                            }
                        }
                    }

                    strLine = iniFile.ReadLine();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (iniFile != null)
                {
                    iniFile.Close();
                }
            }
        }

        /// <summary>
        /// Liest alle Sektionen die in der INI Datei definiert wurden
        /// </summary>
        public List<string> GetSection
        {
            // Sections in file order, as read by the constructors. SetValue does not add to this
            // list.
            get { return listSection; }
        }
        /// <summary>
        /// Orders settings by KeyIdx only.
        /// </summary>
        private class CompareSetting : IComparer<Setting>
        {
            public int Compare(Setting x, Setting y)
            {
                if (x.KeyIdx > y.KeyIdx)
                {
                    return 1;
                }

                if (x.KeyIdx < y.KeyIdx)
                {
                    return -1;
                }

                return 0;
            }

        }

        /// <summary>
        /// Liest alle Keys die in einer Sektion definiert wurden
        /// </summary>
        /// <param name="sectionName">Name der Sektion, von der die Schlüssel gelesen werden sollen</param>
        /// <returns></returns>
        public string[] GetKeys(string sectionName)
        {
            // Returns the upper-case key names of a section in KeyIdx order. An unknown section
            // gives an empty array.
            ArrayList tmpKeys = new ArrayList();
            List<Setting> tmps = new List<Setting>();

            // Schlüssel der Sektion anhand des Index sortieren
            foreach (SettingKey key in hashTable.Keys)
            {
                if (key.Section != sectionName.ToUpper())
                {
                    continue;
                }

                SettingValue setting = (SettingValue)hashTable[key];

                Setting tmp;
                tmp.Section = key.Section;
                tmp.Key = key.Key;
                tmp.KeyIdx = setting.KeyIdx;
                tmp.Value = setting.Value;

                tmps.Add(tmp);
            }

            // Sortieren
            tmps.Sort(new CompareSetting());

            // in ein Array legen
            foreach (Setting tm in tmps)
            {
                tmpKeys.Add(tm.Key);
            }

            return (string[])tmpKeys.ToArray(typeof(string));
        }

        /// <summary>
        /// Liefert zu einem Schlüssel eine Wert
        /// </summary>
        /// <param name="section">Section des Schlüssels</param>
        /// <param name="key">Name des Schlüssels dessen Wert zurückgegeben werden soll</param>
        /// <param name="vorgabe">Rückgabe wenn der Wert nicht vorhanden ixrora</param>
        /// <returns></returns>
        public string GetValue(string section, string key, string vorgabe)
        {
            // Lookup is case-insensitive. Missing keys, null values and empty values all return
            // vorgabe. Every ' in the value comes back as a space.
            SettingKey myKey;
            myKey.Section = section.ToUpper();
            myKey.Key = key.ToUpper();
            try
            {
                if (hashTable.ContainsKey(myKey) == false)
                {
                    return vorgabe;
                }

                SettingValue tmp = (SettingValue)hashTable[myKey];
                string value = tmp.Value;

                if (value == null)
                {
                    value = vorgabe;
                }

                if (value == "")
                {
                    return vorgabe;
                }

                // Daten von ' korrigieren in spaces
                return value.Replace('\'', ' ');
            }
            catch { }

            return vorgabe;
        }

        /// <summary>
        /// Schreibt oder ändert einen Wert zu einem Schlüssel
        /// Section und Key werden in Großbuchstaben umgewandelt!
        /// Ixrora Value 'null' wird nur der Schlüssel angelegt
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetValue(string section, string key, string value = null)
        {
            // An existing key keeps its KeyIdx and so its place. A new key gets the count of keys
            // already in its section, which puts it last.
            SettingValue tmp;
            tmp.KeyIdx = 0;
            tmp.Value = value;

            // Key, Value in "myKey, tmp" umspeichern
            SettingKey myKey;
            myKey.Section = section.ToUpper();
            myKey.Key = key.ToUpper();

            if (hashTable.ContainsKey(myKey))
            {
                SettingValue settingTemp = (SettingValue)hashTable[myKey];
                hashTable.Remove(myKey);
                tmp.KeyIdx = settingTemp.KeyIdx;
                hashTable.Add(myKey, tmp);
            }
            else
            {
                foreach (DictionaryEntry dictionaryEntry in hashTable)
                {
                    SettingKey setKey = (SettingKey)dictionaryEntry.Key;
                    if (setKey.Section == section.ToUpper())
                    {
                        tmp.KeyIdx = tmp.KeyIdx + 1;
                    }
                }
                // A new section is not added to listSection, so GetIni leaves it out, while
                // SaveSettings writes it.
                hashTable.Add(myKey, tmp);
            }
        }

        /// <summary>
        /// Rückgabe der Inhalte der INI Datei aller Sektionen und Keys + Value wie eine Datei im StreamWriter
        /// </summary>
        /// <returns>string mit der gelesenen INI Datei</returns>
        public string GetIni()
        {
            // Built from listSection and GetValue, so ROOT keys are missing, quotes appear as
            // spaces and null values appear as "KEY=".
            StringWriter tmp = new StringWriter();
            // Einlesen der Keys in die ini-Datei
            foreach (string section in listSection)
            {
                tmp.WriteLine("[" + section + "]");
                string[] keyList = GetKeys(section);

                foreach (string key in keyList)
                {
                    // Wert der Key's lesen
                    string tm = GetValue(section, key, "");

                    // Daten als Zeile zusammensetzen
                    tmp.WriteLine(key + "=" + tm);
                }
                tmp.WriteLine("");
            }

            return tmp.ToString();
        }

        /// <summary>
        /// Schreibt eine ini-Datei
        /// </summary>
        /// <param name="filePath"> Wird keine Pfad&Datei angebeben wird die die geladene INI Datei gesichert</param>
        public void SaveSettings(string filePath = "")
        {
            if (filePath == "")
            {
                // The default writes back to the path given to the file constructor.
                filePath = iniFilePath;
            }

            // Schlüssel einlesen
            ArrayList sectionList = new ArrayList();

            // Hashtable order is not defined, so sections and keys are written in no fixed order
            // rather than in GetKeys order. ROOT is written as a normal [ROOT] section.
            foreach (SettingKey key in hashTable.Keys)
            {
                if (!sectionList.Contains(key.Section))
                {
                    sectionList.Add(key.Section);
                }
            }
            string tmp = "";

            // Einlesen der Keys in die ini-Datei
            foreach (string section in sectionList)

            {
                tmp += "[" + section + "]" + "\r\n";

                foreach (SettingKey key in hashTable.Keys)
                {
                    if (key.Section == section)
                    {
                        SettingValue setting = (SettingValue)hashTable[key];
                        string value = setting.Value;

                        // A null value writes the key alone, without '='.
                        if (value != null)
                        {
                            value = "=" + value;
                        }

                        tmp += key.Key + value + "\r\n";
                    }
                }
                tmp += "\r\n";
            }

            //speichern...
            try
            {
                // Overwrites the whole file, in Encoding.Default as the constructor reads it.
                TextWriter tw = new StreamWriter(filePath, false, System.Text.Encoding.Default);
                tw.Write(tmp);
                tw.Close();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
