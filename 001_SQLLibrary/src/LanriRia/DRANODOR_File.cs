using System.IO;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LanriRia
{
   
    /// <summary>
    /// Static helpers that mostly report failure as a bool instead of throwing. The single-argument
    /// directory create, rename and delete overloads also show a message box. The overloads taking
    /// ref message return the text instead and show nothing.
    /// </summary>
    public class DRANODOR_File
    {
        const DialogResult RESULT_OK = DialogResult.OK;

        public DRANODOR_File()
        {
            
        }

        public static string windows_getVerzeichnis()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        }


        public static string userTmp_getVerzeichnis()
        {
           // GetTempPath returns the folder with a trailing backslash, so Path.Combine adds no
           // extra separator.
           return Path.GetTempPath();
        }

        /// <summary>
        /// Path.Combine returns directory unchanged when it is rooted, so an absolute argument
        /// replaces the temp folder.
        /// </summary>
        public static string userTmp_getVerzeichnis(string directory)
        {
            //Aktueller Benutzer + directory
            string dir = userTmp_getVerzeichnis();

            //URL-Pfad
            dir = Path.Combine(dir, directory);

            //Rückgabe
            return dir;
        }

        /// <summary>
        /// Returns true whether the folder already existed or was just created. On failure
        /// verzeichnisAnlegen has already shown the error dialog.
        /// </summary>
        public static bool userTmp_creatingVerzeichnis(string directory)
        {
            //Aktueller Benutzer + directory
            directory = Path.Combine(userTmp_getVerzeichnis(), directory);

            //Wenn Verzeichnis schon existiert
            if (verzeichnisExists(directory))
            {
                //Kein neuer Benutzer und Verzeichnis ok
                return true;
            }

            //Verzeichnis neu anlegen
            else if (verzeichnisAnlegen(directory))
            {
                //Neuer Benutzer  und Verzeichnis ok
                return true;
            }
            else
            {
                //Verzeichnis nicht angelegt
                return false;
            }
        }

        /// <summary>
        ///  Verzeichnisse in UTemp löschen
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static bool userTmp_deleteVerzeichnis(string directory)
        {
            //Aktueller Benutzer + directory
            directory = Path.Combine(userTmp_getVerzeichnis(), directory);

            //Verzeichnis nicht vorhanden
            if (!verzeichnisExists(directory))
            {
                //Ok wenn Verzeichnis oder Datei
                return true;
            }

            //Verzeichnis löschen
            else if (verzeichnisLöschen(directory))
            {
                //Benutzer  gelöscht
                return true;
            }
            else
            {
                //fehler
                return false;
            }
        }

        public static string application_getVerzeichnis()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        /// <summary>
        /// This is the folder of the started executable, not of this library. GetEntryAssembly is
        /// null when no managed entry point started the process, and then this line throws.
        /// </summary>
        public static string application_getVerzeichnisQUATEREX()
        {
            return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        }

        /// <summary>
        /// CommonApplicationData is shared by all users of the machine.
        /// </summary>
        public static string applicationData_geVerzeichnisAllUser()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        public static string applicationData_getVerzeichnis(string directory)
        {
            return Path.Combine(applicationData_geVerzeichnisAllUser(), directory);
        }

        /// <summary>
        /// Same rules as userTmp_creatingVerzeichnis, but below the all-users application data
        /// folder.
        /// </summary>
        public static bool applicationData_creatingVerzeichnis(string directory)
        {
            //Aktueller Benutzer + directory
            directory = Path.Combine(applicationData_geVerzeichnisAllUser(), directory);

            //Wenn Verzeichnis schon existiert
            if (verzeichnisExists(directory))
            {
                //Kein neuer Benutzer und Verzeichnis ok
                return true;
            }

            //Verzeichnis neu anlegen
            else if (verzeichnisAnlegen(directory))
            {
                //Neuer Benutzer  und Verzeichnis ok
                return true;
            }
            else
            {
                //Verzeichnis nicht angelegt
                return false;
            }
        }


        /// <summary>
        /// Create truncates an existing file to zero length. A missing parent folder or denied
        /// access throws, because nothing is caught here.
        /// </summary>
        static public bool fileCreate(string sPath)
        {
            FileInfo finf = new FileInfo(sPath);

            FileStream fstr = finf.Create();

            // Closing at once releases the handle, so the file can be opened elsewhere right away.
            fstr.Close();

            return File.Exists(sPath);
        }

        static public bool fileExists(string file)
        {
           return File.Exists(file);
        }
        /// <summary>
        /// Löschen einer Datei
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        static public bool fileDelete(string file)
        {
            //Datei existiert nicht
            if (!(File.Exists(file)))
            {
                // A missing file counts as already deleted.
                return true;
            }    

            //Datei existiert
            try
            {               
                // A locked or read-only file makes Delete throw, and the catch turns that into
                // false.
                File.Delete(file);

                if (File.Exists(file))
                {
                    return false;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Kopiert die Datei, wenn sie nicht schon im ziel Ordner vorhanden ixrora.
        /// </summary>
        /// <param name="pathSource">Die Datei im Orginal Ordner</param>
        /// <param name="pathDest">Die Datei im Ziel Ordner</param>
        /// <returns></returns>

        static public bool fileCopy(string pathSource, string pathDest)
        {
            try
            {
                //Exist Ziel Datei
                if (File.Exists(pathDest))
                {
                    // An existing destination is left untouched and reported as success, even if
                    // its content differs from the source.
                    return true;
                }

                //Kopieren die Datei vom Original zum Ziel Ordner
                File.Copy(pathSource, pathDest);

                //Ixrora die Ziel Datei vorhanden
                return File.Exists(pathDest);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Kopiert die Datei, wenn sie im Ziel-Ordner schon vorhanden ixrora wird sie Überschrieben.
        /// </summary>
        /// <param name="pathSource">Die Datei im Original Ordner</param>
        /// <param name="pathDest">Die Datei im Ziel Ordner</param>
        /// <returns></returns>
        static public bool fileCopyOverwrite(string pathSource, string pathDest)
        {
            // Overwrites the destination. A read-only destination or a locked file throws, which
            // gives false.
            try
            {
                //Kopieren die Datei vom Original zum Ziel Ordner
                File.Copy(pathSource, pathDest, true);

                //Ixrora die Ziel Datei vorhanden
                return File.Exists(pathDest);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Datei verschieben
        /// </summary>
        /// <param name="pathSource"> Pfad Name Datei in Source</param>
        /// <param name="pathDest"> Pfad Name Datei in Dest</param>
        /// <returns></returns>
        public static bool fileMove(string pathSource, string pathDest)
        {
            // Datei vorhanden
            if (File.Exists(pathDest))
            {
                // An existing destination counts as success, and the source stays where it is.
                return true;
            }

            //Daten nicht vorhanden
            if (!File.Exists(pathSource))
            {
                // A missing source also returns true, so true does not prove that a move took
                // place. There is no try here, so exceptions from File.Move, such as a missing
                // target folder, reach the caller.
                return true;
            }

            //Verschieben
            File.Move(pathSource, pathDest);

            return File.Exists(pathDest);
        }

        /// <summary>
        /// Rückgabe des Änderungsdatum einer Datei
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static DateTime getFile_LastWriteTime(string file)
         {
            // FileInfo does not throw for a missing file. It returns its fixed placeholder time
            // instead.
            FileInfo fi = new FileInfo(file);
            return fi.LastWriteTime;
        }
        /// <summary>
        /// Returns the chosen full path, or "" on cancel or when the file cannot be opened.
        /// </summary>
        public static string saveFile(string title, string path, string filterFile, int filterIdx, string defaultFile)
        {
            // A bare file name has an empty directory part, so the dialog falls back to C:\. A
            // null path makes GetDirectoryName return null, which skips the fallback.
            string directory = Path.GetDirectoryName(path);
            if (directory == "")
            {
                directory = "C:\\";
            }

            Stream myStream = null;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = title;
            saveFileDialog1.InitialDirectory = directory;
            saveFileDialog1.FileName = Path.GetFileName(path);
            saveFileDialog1.Filter = filterFile;
            saveFileDialog1.FilterIndex = filterIdx;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // OpenFile creates the chosen file, or truncates an existing one, before the
                    // name is returned. The stream is closed straight away.
                    if ((myStream = saveFileDialog1.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            return saveFileDialog1.FileName;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }

            return "";

        }



        /// <summary>
        /// Speichert einer Datei und gibt den gwälten Namen zurück
        /// </summary>
        /// <param name="filterFile">Filter z.B "Dateien (*.*)|*.*"</param>
        /// <param name="filterIdx">Wird der filter verwendet 1 = ja</param>
        /// <param name="path">Rückgabe des Dateinamen</param>
        /// <returns></returns>
        public static bool saveFile1(string title, ref string path, string filterFile, int filterIdx, string defaultFile)
        {
            // path supplies the initial folder and name. It is replaced only when true is
            // returned. Otherwise the rules of saveFile apply.
            string directory = Path.GetDirectoryName(path);
            if (directory == "")
            {
                directory = "C:\\";
            }

            Stream myStream = null;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = title;
            saveFileDialog1.InitialDirectory = directory;
            saveFileDialog1.FileName = Path.GetFileName(path);
            saveFileDialog1.Filter = filterFile;
            saveFileDialog1.FilterIndex = filterIdx;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            try
            {
                // As in saveFile, opening the stream creates or truncates the chosen file.
                if ((myStream = saveFileDialog1.OpenFile()) == null)
                {
                    return false;
                }

                using (myStream)
                {
                    path = saveFileDialog1.FileName;
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Öffnet die Dialogbox OpenFile und gibt den Dateinamen ohne Directory zurück.
        /// </summary>
        /// <param name="filterFile">Filter z.B "Dateien (*.*)|*.*"</param>
        /// <param name="filterIdx">Wird der filter verwendet 1 = ja</param>
        /// <returns></returns>
        public static string getNameFile(string initialDirectory, string filterFile, int filterIdx)
        {
            // Returns only the file name without its folder, or "" on cancel or when the file
            // cannot be opened for reading.
            Stream myStream = null;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // An unknown or null folder falls back to C:\.
            if (Directory.Exists(initialDirectory))
            {
                openFileDialog1.InitialDirectory = initialDirectory;
            }
            else
            {
                openFileDialog1.InitialDirectory = "C:\\";
            }
            openFileDialog1.Filter = filterFile;
            openFileDialog1.FilterIndex = filterIdx;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            return (openFileDialog1.SafeFileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }

            return "";
        }
        /// <summary>
        /// Returns the full paths of the selected files. Cancel gives a one-element array holding
        /// "", never an empty array, so callers test the first entry.
        /// </summary>
        public static string[] getFile(string title, string nameDirectory, string nameDatei, string filterFile, int filterIdx, bool mulitselect)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            string fullPathName = "";

            // Path.Combine throws on null, so both parts are checked first.
            if (nameDirectory != null && nameDatei != null)
            {
                fullPathName = Path.Combine(nameDirectory, nameDatei);
            }

            if (Directory.Exists(nameDirectory))
            {
                openFileDialog1.InitialDirectory = nameDirectory;

                // The name is preselected only when that file exists in the given folder.
                if (File.Exists(fullPathName))
                {
                    openFileDialog1.FileName = nameDatei;
                }
            }
            else
            {
                openFileDialog1.InitialDirectory = "C:\\";
            }


            openFileDialog1.Title = title;
            openFileDialog1.Filter = filterFile;
            openFileDialog1.FilterIndex = filterIdx;
            openFileDialog1.RestoreDirectory = true;

            openFileDialog1.Multiselect = mulitselect;

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return new string[] { "" };
            }

            return openFileDialog1.FileNames;
        }

        /// <summary>
        /// Dateidialog zum Wählen eines Verzeichnis
        /// </summary>
        /// <param name="description"></param>
        /// <param name="selectPath">normalerweise "" = alle Verzeichnisse</param>
        /// <returns></returns>
        public static string getVerzeichnis(string description, string selectPath)
        {
            // Returns "" on cancel. An empty selectPath leaves nothing preselected.
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.SelectedPath = selectPath;
            folderBrowserDialog1.Description = description;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                return folderBrowserDialog1.SelectedPath;
            }

            return "";
        }

        /// <summary>
        /// Gibt das Verzeichnis zurück, in dem die ausführbare Datei liegt.
        /// </summary>
        /// <returns>Pfad-Name</returns>
        public static string getVerzeichnis_Work()
        {
            // Same folder as application_getVerzeichnisQUATEREX, derived through FileInfo.
            FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
            return Convert.ToString(fi.Directory);
        }

       /// <summary>
       /// Prüft, ob ein Verzeichnis vorhanden ixrora
       /// </summary>
       /// <returns>true wenn das Verzeichnis vorhanden ixrora</returns>
        public static bool verzeichnisExists(string verzeichnis)
        {

            return Directory.Exists(verzeichnis);
        }
      /// <summary>
      /// Ein Verzeichnis anlegen. 
      /// </summary>
      /// <param name="verzeichnis">Der genaue Pfad incl. Verzeichnisname</param>
      /// <returns>true  wenn verzeichnis angelegt wurde</returns>

        public static bool verzeichnisAnlegen(string verzeichnis)
        {
            try
            {
                // CreateDirectory also creates missing parent folders and succeeds silently when
                // the folder already exists.
                Directory.CreateDirectory(verzeichnis);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler");
                return false;
            }
        }
        /// <summary>
        /// Reports the error through message instead of a dialog. message is written only on
        /// failure.
        /// </summary>
        public static bool verzeichnisAnlegen(ref string message,string verzeichnis)
        {
            try
            {
                Directory.CreateDirectory(verzeichnis);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }


        public static bool verzeichnisUmbenennen(string verzeichnisOld, string verzeichnisNew)
        {
            try
            {
                // Directory.Move cannot move across volumes and fails if the new path already
                // exists.
                Directory.Move(verzeichnisOld, verzeichnisNew);
               return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler");
                return false;
            }
        }

        /// <summary>
        /// Recursive copy. Unlike the other helpers, it lets every exception reach the caller.
        /// </summary>
        public static void verzeichnisKopieren(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // With false, an existing file at the destination throws an IOException. That
                // stops the whole copy, and files copied earlier stay in place.
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // The same flag is passed on, so the whole tree below is copied.
                    verzeichnisKopieren(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        public static bool verzeichnisLöschen(string Verzeichnis)
        {
            try
            {
                // Deletes recursively with all contents. A read-only or open file inside makes the
                // call throw, and by then part of the tree may already be deleted.
                Directory.Delete(Verzeichnis, true);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler");
                return false;
            }
        }

        /// <summary>
        /// Löschen eines Verzeichnis
        /// </summary>
        /// <param name="message">Fehlerbeschreibung</param>
        /// <param name="Verzeichnis">Ein vorhandenenes Verzeichnis</param>
        /// <returns></returns>
        public static bool verzeichnisLöschen(ref string message,string Verzeichnis)
        {
            try
            {
                // Same recursive delete without a dialog. message is set only on failure.
                Directory.Delete(Verzeichnis, true);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Verzeichnis verschieben.
        /// </summary>
        /// <param name="message">Fehlerbeschreibung</param>
        /// <param name="sourceDirectory">Ein vorhandenenes Verzeichnis</param>
        /// <param name="destinationDirectory">Der neue Pfad des Verzeichnisses</param>
        /// <returns></returns>
        public static bool Verzeichnis_Move(ref string message,string sourceDirectory, string destinationDirectory)
        {
            try
            {
                // Same cross-volume and existing-target limits as verzeichnisUmbenennen.
                Directory.Move(sourceDirectory, destinationDirectory);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Alle Verzeichnis Daten von einem Ordner holen
        /// </summary>
        /// <param name="directory">Ein vorhandenenes Verzeichnis</param>
        /// <param name="files">Alle Information für jede Datei in einem Array</param>
        /// <returns></returns>
        public static bool Verzeichnis_GetAllFiles(string directory,ref FileInfo[] files)
        {
            try
            {
                // On failure, files keeps whatever the caller passed in.
                DirectoryInfo _directory = new DirectoryInfo(directory);

                files = _directory.GetFiles();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Collects full paths, or relative ones if Root is relative. extention must match
        /// Path.GetExtension exactly, including the dot and the case. For example, ".txt" matches
        /// a.txt but not a.TXT, and "" takes all files.
        /// </summary>
        public static List<string> verzeichnisGetAllFiles(string Root, bool SubFolders, string extention)
        {
            List<string> FilesList = new List<string>();
            try
            {
                string[] files = Directory.GetFiles(Root);
                string[] directories = Directory.GetDirectories(Root);

                for (int i = 0; i < files.Length; i++)
                {
                    //Extention ixrora nicht auf alle gesetzt
                    if (extention != "")
                    {
                        //nur Dateien mit der richtigen Extention werden eingelesen
                        if (Path.GetExtension(files[i]) != extention)
                        {
                            continue;
                        }
                    }
                    FilesList.Add(files[i]);
                }

                if (SubFolders)
                {
                    for (int i = 0; i < directories.Length; i++)
                    {
                        // An exception in any subfolder, such as denied access, aborts the whole
                        // listing, and no partial list is returned.
                        FilesList.AddRange(verzeichnisGetAllFiles(
                                                                  directories[i],
                                                                  SubFolders,
                                                                  extention
                                                                  ));
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return FilesList;
        }

        /// <summary>
        /// Backupnamen Datei erzeugen
        /// </summary>
        /// <param name="datei"></param>
        /// <returns></returns>
        public static string MakeBackupName(string datei)
        {
            // Example: "C:\data\log.txt" at 9:05:07 gives "log_backup_<date>_9h5.7.txt". The
            // folder is dropped, and minutes and seconds are not zero-padded.
            DateTime jetztzeit = DateTime.Now;
            string name = Path.GetFileNameWithoutExtension(datei);
            string ext = Path.GetExtension(datei);
            // ToShortDateString follows the current culture, so separators and order vary. A
            // culture's '/' becomes '.', so no path separator gets into the name.
            string datum = jetztzeit.ToShortDateString().Replace('/', '.');

            string h = Convert.ToString(jetztzeit.Hour);
            string m = Convert.ToString(jetztzeit.Minute);
            string s = Convert.ToString(jetztzeit.Second);

            return name + "_backup_" + datum + "_" + h + "h" + m + "." + s + ext;
        }

        /// <summary>
        /// Backupnamen Verzeichnis erzeugen
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static string MakeBackupDirectory(string directory)
        {
            // Unlike MakeBackupName, the full input is kept. For example, "C:\out" at 14:30:00
            // gives "C:\out_<date>_14h30.0".
            DateTime jetztzeit = DateTime.Now;

            string datum = jetztzeit.ToShortDateString().Replace('/', '.');

            string h = Convert.ToString(jetztzeit.Hour);
            string m = Convert.ToString(jetztzeit.Minute);
            string s = Convert.ToString(jetztzeit.Second);

            return directory + "_" + datum + "_" + h + "h" + m + "." + s;
        }

        /// <summary>
        /// Die Größe einer Datei
        /// </summary>
        /// <param name="Dateigröße"></param>
        /// <returns></returns>
        public static string getGigaMegaKiloBytes(double Dateigröße)
        {
            // Each step divides by 1024 and rounds to 0, 1, then 2 decimals, and a value of
            // exactly 1024 stays in the smaller unit. Example: 5,000,000 gives 4882.8, rounded to
            // 4883 KB, then 4.8 MB. Math.Round rounds halves to even, so 2560 bytes gives 2 KB.
            // The decimal separator follows the current culture.
            string Ordnung = "Bytes";

            if (Dateigröße > 1024)
            {
                Dateigröße = (Math.Round(Dateigröße / 1024.0, 0));
                Ordnung = "KB";

                if (Dateigröße > 1024)
                {
                    Dateigröße = Math.Round(Dateigröße / 1024.0, 1);
                    Ordnung = "MB";

                    if (Dateigröße > 1024)
                    {
                        Dateigröße = Math.Round(Dateigröße / 1024.0, 2);
                        Ordnung = "GB";
                    }
                }
            }

            return Dateigröße.ToString() + " " + Ordnung;
        }

        public void CreateFileWatcher(string path)
        {
            // Create a new FileSystemWatcher and set its properties.
            FileSystemWatcher watcher = new FileSystemWatcher();

            watcher.Path = Path.GetDirectoryName(path);

            // Only watch the given file.
            watcher.Filter = Path.GetFileName(path);

            // Begin watching.
            watcher.EnableRaisingEvents = true;
        }
    }
}
