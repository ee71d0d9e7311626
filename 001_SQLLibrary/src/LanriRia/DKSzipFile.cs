using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace LanriRia
{
  public class DKSzipFile
  {
    private const string SEVEN_ZIP = "7z.exe";

    public DKSzipFile()
    {
    }

    /// <summary>
    /// Setzt einen Pfad in Anführungszeichen, damit er als einzelnes Argument an 7Zip übergeben wird
    /// </summary>
    private static string QuoteArgument(string value)
    {
      // Embedded quotes are dropped so the value cannot close the surrounding quotes early and
      // split into extra arguments.
      var clean = (value ?? string.Empty).Replace("\"", string.Empty);
      // A trailing backslash is doubled because a single one before the closing quote would escape
      // it under Windows argument parsing; "C:\out\" becomes "C:\out\\".
      if (clean.EndsWith(@"\")) clean += @"\";
      return "\"" + clean + "\"";
    }

    /// <summary>
    /// Prüft, ob ein Pfad innerhalb des angegebenen Basisverzeichnisses liegt
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string path)
    {
      // A null or empty base folder is treated as the current working directory.
      var root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
      var separator = Path.DirectorySeparatorChar.ToString();
      // Both paths get a trailing separator so a sibling such as "C:\data2" does not match the
      // root "C:\data" by prefix alone.
      if (!root.EndsWith(separator)) root += separator;
      var full = Path.GetFullPath(path);
      if (!full.EndsWith(separator)) full += separator;
      // Ordinal, case-insensitive match, so differently cased spellings of the same Windows path
      // still count as inside.
      return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Extract a file from an zip File
    /// </summary>
    /// <param name="zipDatei"> select Zip File</param>
    /// <param name="datei">provide File Path</param>
    /// <returns>true for Success else false</returns>
    public static bool SevenZip_GetDatei(string zipDatei, string datei)
    {
      try
      {
        var application_Zip = DRANODOR_File.application_getVerzeichnisQUATEREX();
        var zip = Path.Combine(application_Zip, SEVEN_ZIP);
        // "e" extracts without the archive's folder structure and "-aoa" overwrites existing files
        // without asking.
        var args = string.Format("e {0} {1} -aoa", QuoteArgument(zipDatei), QuoteArgument(datei));
               
        
        var p = new System.Diagnostics.Process();
        var startInfo = new System.Diagnostics.ProcessStartInfo(zip, args);

        startInfo.UseShellExecute = false;
        startInfo.CreateNoWindow = true;
        startInfo.FileName = zip;
        startInfo.Arguments = args;
        p = System.Diagnostics.Process.Start(startInfo);
        // The call blocks until 7z.exe exits so the extracted file exists before the method
        // returns; the exit code is not checked, so true means only that the process started.
        p.WaitForExit(); //sonst wird die Datei nicht erstellt
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Aktualisiert ein Zip-Archiv mit Hilfe von 7Zip
    /// https://sevenzip.osdn.jp/
    /// </summary>
    /// <param name="zipDatei"> Datei-Pfad des Archivs, das aktualisiert werden soll</param>
    /// <param name="zipDirectory"> Pfad der Dateien, die in das Archiv aufgenommen werden sollen</param>
    /// <returns> true for Success else false</returns>
    public static bool SevenZip_UpateDatei(string zipDatei, string zipDirectory)
    {

      try
      {
        var application_Zip = DRANODOR_File.application_getVerzeichnisQUATEREX();
        var zip = Path.Combine(application_Zip, SEVEN_ZIP);
        // "u" adds new and changed files from the directory into the archive; unlike the extract
        // call, this process may show a console window.
        var args = "u " + QuoteArgument(zipDatei) + " " + QuoteArgument(zipDirectory);

        var startInfo = new System.Diagnostics.ProcessStartInfo(zip, args);
        var p = System.Diagnostics.Process.Start(startInfo);
        p.WaitForExit();  //sonst wird die Datei nicht erstellt      
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }


    /// <summary>
    /// Extract a file from an zip File using SharpZipLib
    /// </summary>
    /// <param name="destDirectory">Directory where to extract the file to</param>
    /// <param name="zipFileName">Zip file to extract from</param>
    /// <param name="searchFileName">File name to extract from the zip file</param>
    /// <returns>true if the file is had been found and extracted <br/>
    /// false if the file is had not been found, the zipfile was not acessable or another error</returns>
    public static bool extractFileOfZipfile(string destDirectory, string zipFileName, string searchFileName)
    {
      FileStream fileStreamIn = null, fileStreamOut = null;
      try
      {
        var extractSuccessful = false;
        fileStreamIn = new FileStream(zipFileName, FileMode.Open);
        var zipInStream = new ZipInputStream(fileStreamIn);
        ZipEntry entry;
        while ((entry = zipInStream.GetNextEntry()) != null)
        {
          var justFileName = Path.GetFileName(entry.Name);
          // Only the file name part is compared, case-sensitively, so a match in any folder of the
          // archive qualifies; every matching entry is written, and later ones overwrite earlier
          // ones.
          if (justFileName != searchFileName) continue;
          extractSuccessful = true;

          fileStreamOut = File.Create(Path.Combine(destDirectory, justFileName));
          var buffer = new byte[1048576];
          int n;
          while ((n = zipInStream.Read(buffer, 0, buffer.Length)) > 0)
          {
            fileStreamOut.Write(buffer, 0, n);
          }
          fileStreamOut.Close();
        }
        zipInStream.Close();
        return extractSuccessful;

      }
      catch (Exception ex)
      {
        // Errors are shown in a dialog as well as returned as false, so this must run on a thread
        // that may show UI. The streams are closed first so no file stays locked.
        if (fileStreamOut != null) fileStreamOut.Close();
        if (fileStreamIn != null) fileStreamIn.Close();
        MessageBox.Show(ex.Message, "Fehler");
        return false;
      }
    }

    /// <summary>
    /// Extracts all files from an Zipfile to a directory
    /// Creates the directory if necessary
    /// </summary>
    /// <param name="zipFileName">Zip file to extract from</param>
    /// <param name="folderName">Directory where to extract the files to</param>
    public static void ExtractToFolder(string zipFileName, string folderName)
    {

      // Exceptions are not caught here, and the input stream is not closed by this method.
      ZipInputStream zipInStream = new ZipInputStream(File.Open(zipFileName, FileMode.Open, FileAccess.Read));

      ZipEntry entry;

      while ((entry = zipInStream.GetNextEntry()) != null)
      {
        string directory = Path.GetDirectoryName(entry.Name);
        // An entry directory of a single backslash is treated as the archive root.
        if (directory == @"\") directory = null;

        string name = Path.GetFileName(entry.Name);

        var directoryname = directory != null ? Path.Combine(folderName, directory) : folderName;

        // Entries whose combined path resolves outside the target folder, for example through
        // "..", are skipped and nothing is written for them.
        if (!IsInsideFolder(folderName, Path.Combine(directoryname, name))) continue;

        if (directory != null) Directory.CreateDirectory(directoryname);

        // Directory-only entries have an empty file name; their folder was created just above.
        if (name == "") continue;

        FileStream streamWriter = File.Create(Path.Combine(directoryname, name));

        // An entry with zero compressed size leaves an empty file and skips reading data.
        if (entry.CompressedSize == 0)
        {
          streamWriter.Close();
          continue;
        }
        var data = new byte[1048576];
        int size;
        do
        {
          size = zipInStream.Read(data, 0, data.Length);
          if (size > 0)
          {
            streamWriter.Write(data, 0, size);
          }
        } while (size > 0);

        streamWriter.Close();
      }
    }

        #region Zip-Library (ICSharpCode.SharpZipLib.Zip)

        /// <summary>
        /// Creates a Zip File, overrides old Zip-files
        /// must use using System.IO, using ICSharpCode.SharpZipLib.Zip;
        /// </summary>
        /// <param name="folderName">Folder to pack into an Zip-File</param>
        /// <param name="zipFileName">Filename for the Zip-File</param>
        /// <param name="blockSize">Blocksize used zipping the Files</param>
        /// <param name="zipLevel">Compression Level, 0 = plain, 1 = minimal, 9 = high</param>
        /// <param name="comment">Commend</param>
        public static void ZipFolder(string folderName, string zipFileName, int blockSize, int zipLevel, string comment, params string[] extensionsToInclude)
        {
            Stream zipStream;

            // Either branch creates the file; an existing archive is truncated and replaced, not
            // appended to.
            if (DRANODOR_File.fileExists(zipFileName))
                zipStream = File.Open(zipFileName, FileMode.Create);
            else
                zipStream = File.Open(zipFileName, FileMode.CreateNew);

            ZipOutputStream zipper = new ZipOutputStream(zipStream);

            zipper.SetLevel(zipLevel);

            if (comment != null)
                zipper.SetComment(comment);

            AddFilesFromFolder(folderName, folderName, zipper, blockSize, extensionsToInclude);
            // Finish writes the central directory; without it the archive cannot be read.
            zipper.Finish();
            zipper.Close();
        }


        public static void AddFilesFromFolder(string baseFolderName, string folderName, ZipOutputStream zipOutputStream, int blockSize, params string[] extensionsToInclude)
        {
            DirectoryInfo iDir = new DirectoryInfo(folderName);
            FileInfo[] files = iDir.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                bool include_this_file = true;
                // A null or empty filter includes every file; the comparison ignores case and
                // needs the leading dot, such as ".txt".
                if (extensionsToInclude != null && extensionsToInclude.Length > 0)
                {
                    include_this_file = false;
                    foreach (string ext in extensionsToInclude)
                    {
                        if (files[i].Extension.ToLower() == ext.ToLower())
                        {
                            include_this_file = true;
                            break;
                        }
                    }
                }

                if (!include_this_file)
                    continue;

                // The entry prefix is the folder path with the base path removed, so entries are
                // stored relative to the base folder; files in the base folder itself get the
                // prefix "\", since an empty name gains a trailing backslash.
                string workName = folderName.Replace(baseFolderName, "");
                if (workName != null)
                {
                    if (workName.StartsWith(@"\"))
                        workName = workName.Remove(0, 1);

                    if (!workName.EndsWith(@"\"))
                        workName += @"\";
                }

                ZipEntry newEntry = new ZipEntry(workName + files[i].Name);
                newEntry.DateTime = files[i].LastWriteTime;
                zipOutputStream.PutNextEntry(newEntry);

                FileStream fs = files[i].OpenRead();
                // blockSize must be positive, otherwise the read loop cannot advance.
                byte[] buffer = new byte[blockSize];
                int length = 0;
                int read;

                do
                {
                    read = fs.Read(buffer, 0, buffer.Length);
                    zipOutputStream.Write(buffer, 0, read);
                    length += read;
                } while (length < fs.Length);

                fs.Close();
            }

            DirectoryInfo[] Dir = iDir.GetDirectories();

            for (int i = 0; i < Dir.Length; i++)
            {
                // Subfolders are named below folderName, as the base folder is, so its part can be
                // removed from their path; the extension list applies to them as well.
                AddFilesFromFolder(baseFolderName, Path.Combine(folderName, Dir[i].Name), zipOutputStream, blockSize, extensionsToInclude);
            }
        }

        #endregion
    }
}
