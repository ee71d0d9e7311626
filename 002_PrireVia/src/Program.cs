/*
 * Finds an installed copy of the target executable and replaces it with the copy embedded in the
 * updater's resources, keeping the old file as a versioned backup. Main tries search stages in a
 * fixed order: the running process, the updater's own folder, a folder under Program Files (x86)
 * searched recursively, a network share, and finally a file the user picks. The first stage that
 * finds something calls UpdateSYVOVEL and returns, so later stages are not tried. An exception in
 * a stage is logged to a file in the temp folder, and control moves on to the next stage.
 * UpdateSYVOVEL refuses versions below 1.2 and can offer to show an embedded change log.
 */
using PrireVia.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PrireVia
{
    internal static class Program
    {
        /// <summary>
        /// Every WriteToLog call appends to this one file, so entries from earlier runs stay ahead
        /// of new ones.
        /// </summary>
        private static readonly string logFile = Path.Combine(Path.GetTempPath(), "PrireVia.log");
        
        /// <summary>
        /// The message boxes and the OpenFileDialog used below need a single-threaded apartment
        /// thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            #region Find by Process
            // Each stage has its own try, so an exception (including one thrown inside
            // UpdateSYVOVEL) is logged and the next stage runs instead of ending the program.
            try
            {
                // GetProcessesByName takes the name without ".exe"; only the first match is used
                // when several copies run.
                Process[] procByName = Process.GetProcessesByName("QUATEREX-FTP");
                if (procByName.Length > 0)
                {
                    WriteToLog("Found Process (-> Stop Process)");
                    // CloseMainWindow only posts a close request and returns without waiting. Once
                    // it is posted, the folder is read while the process still runs, and the exe is
                    // moved only after the process has ended and released it.
                    bool closeRequested = procByName[0].CloseMainWindow();
                    // This must happen before WaitForExit, because module information cannot be
                    // read from a process that has exited.
                    string syvoVelInstallLocationFolderPath = Path.GetDirectoryName(procByName[0].MainModule.FileName);
                    // When no close request was posted there is no wait; if the exe is still
                    // locked, the move in UpdateSYVOVEL throws, and the catch below sends control
                    // to the next stage.
                    if (closeRequested)
                    {
                        procByName[0].WaitForExit();
                    }
                    UpdateSYVOVEL(syvoVelInstallLocationFolderPath);
                    // Main returns here even when UpdateSYVOVEL refused the version, so a refusal
                    // does not lead to other locations being searched.
                    return;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
                WriteToLog("Could not find QUATEREX-FTP by Process" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
            #endregion

            #region Find by Working Dir
            try
            {
                // The entry assembly's location is the updater's own exe, so this looks only
                // beside the updater, not in subfolders.
                string[] result = Directory.GetFiles(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "QUATEREX-FTP.exe", SearchOption.TopDirectoryOnly);
                if (result.Length > 0)
                {
                    WriteToLog("Found in current folder");
                    if (result.Length > 1)
                    {
                        WriteToLog("Warning more than one result (should be impossible) -> Just taking first one");
                    }
                    UpdateSYVOVEL(Path.GetDirectoryName(result[0]));
                    return;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
                WriteToLog("Could not find QUATEREX-FTP in current Folder" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
            #endregion

            #region Find in Program Files (x86)\DKS Folder (Including Subfolder)
            try
            {
                // The search is recursive under the vendor folder; if that folder does not exist,
                // Directory.GetFiles throws, the catch logs it, and the server stage runs.
                string[] result = Directory.GetFiles(GetProgramFilesx86Directory() + "\\DRANODOR", "QUATEREX-FTP.exe", SearchOption.AllDirectories);
                // With several hits the user is asked; answering No leaves both branches without a
                // return, so control falls through to the server search. Exactly one hit is
                // updated without asking.
                if (result.Length > 1)
                {
                    WriteToLog("Found multiple default install locations");
                    // DefaultDesktopOnly shows the box on the active desktop without an owner
                    // window.
                    if (MessageBox.Show("Es wurden " + result.Length + " QUATEREX-FTP.exe Dateien in den Standardinstallationsverzeichnissen gefunden. Möchten sei alle Aktualisieren?",
                    "QUATEREX-FTP Update",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                    {
                        WriteToLog("Updating all found QUATEREX-FTP.exe");
                        // The non-short-circuit &= still calls UpdateSYVOVEL for every install
                        // after a refusal: true & false gives false, and it stays false. An
                        // exception in one install ends the loop early, and the catch below takes
                        // over.
                        bool allUpdated = true;
                        foreach (string installationAbsoluteFilePath in result)
                        {
                            WriteToLog("Updating " + installationAbsoluteFilePath);
                            // Passing false stops each install from asking about the change log,
                            // so the question is asked at most once after the loop.
                            allUpdated &= UpdateSYVOVEL(Path.GetDirectoryName(installationAbsoluteFilePath), false);
                        }
                        // The success prompt comes only if no install was refused or left early
                        // inside UpdateSYVOVEL; each refusal has shown its own error.
                        if (allUpdated)
                        {
                            AskToDisplayChangeLog();
                        }
                        WriteToLog("Done updating all");
                        return;

                    }
                }
                else if (result.Length > 0)
                {
                    WriteToLog("Found Default Install Location");
                    UpdateSYVOVEL(Path.GetDirectoryName(result[0]));
                    return;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
                WriteToLog("Could not find QUATEREX-FTP by Default Install Location" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
            #endregion

            #region Find by Server
            try
            {
                // This impersonates the process's own current identity, so the share is read with
                // the same account; disposing the context at the end of the using block reverts
                // it.
                using (System.Security.Principal.WindowsIdentity.GetCurrent().Impersonate())
                {
                    // Only the first hit is updated, whatever the number of matches.
                    string[] result = Directory.GetFiles("\\\\fileserver.example\\Freigabe", "QUATEREX-FTP.exe", SearchOption.AllDirectories);
                    if (result.Length > 0)
                    {
                        WriteToLog("Found Server Install Location");
                        UpdateSYVOVEL(Path.GetDirectoryName(result[0]));
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
                WriteToLog("Could not find QUATEREX-FTP by Server Install location" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
            #endregion

            #region Manual Select
            try
            {
                WriteToLog("Asking for manual exe selection");
                // Answering No skips to the final error box.
                if (MessageBox.Show("QUATEREX-FTP.exe konnte nicht automatisch gefunden werden! Möchten Sie den Pfad selbst angeben?",
                    "Auswahl der QUATEREX-FTP.exe",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog
                    {
                        Filter = "exe files (*.exe)|*.exe"
                    };
                    // The dialog result is ignored; on cancel FileName stays empty, and the check
                    // below rejects it.
                    openFileDialog.ShowDialog();
                    string exe = openFileDialog.FileName;
                    // The ProductVersion check rejects files without a version resource before the
                    // move. The chosen file's own name is not used; UpdateSYVOVEL always targets
                    // QUATEREX-FTP.exe in that folder.
                    if (!string.IsNullOrEmpty(exe) && File.Exists(exe) && FileVersionInfo.GetVersionInfo(exe).ProductVersion != null)
                    {
                        WriteToLog("Updating manually selected exe " + exe);
                        UpdateSYVOVEL(Path.GetDirectoryName(exe));
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
                WriteToLog("Error while manually selecting Exe File" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
            #endregion

            // Reached only when no stage returned, so every stage either found nothing or threw.
            MessageBox.Show("QUATEREX-FTP.exe konnte nicht gefunden oder identifiziert werden! Das Update wird abgebrochen.",
                    "Fehler beim Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);
            WriteToLog("Updater Exit -> id not update");
        }

        /// <summary>
        /// Each call opens the file, appends one line prefixed with the local time in the current
        /// culture's format, and closes it again. Nothing here catches, so an I/O error reaches the
        /// caller.
        /// </summary>
        private static void WriteToLog(string log)
        {
            using (StreamWriter w = File.AppendText(logFile))
            {
                w.WriteLine("{0} {1}", DateTime.Now, log);
                w.Close();
            }
        }
        /// <summary>
        /// Returns the 32-bit Program Files folder. A 64-bit process (pointer size 8) or a 32-bit
        /// process on 64-bit Windows, where PROCESSOR_ARCHITEW6432 is set, reads ProgramFiles(x86).
        /// On 32-bit Windows that variable is missing, so ProgramFiles is used.
        /// </summary>
        private static string GetProgramFilesx86Directory()
        {
            if (8 == IntPtr.Size || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        /// <summary>
        /// Returns false only for the two refusals below, each after showing its own error box, and
        /// true after the new file is written. File errors are not caught and go to the caller's
        /// catch. The exe name is fixed, and only the folder comes from the caller.
        /// </summary>
        private static bool UpdateSYVOVEL(string syvoVelInstallLocationFolderPath, bool askForChangeLogAfter = true)
        {
            string syvoVelInstallLocationFileExeName = Path.Combine(syvoVelInstallLocationFolderPath, "QUATEREX-FTP.exe");
            WriteToLog("Updating QUATEREX-FTP " + syvoVelInstallLocationFileExeName);
            // ProductVersion is null when the file has no version resource; a missing file throws
            // instead.
            var preVersion = FileVersionInfo.GetVersionInfo(syvoVelInstallLocationFileExeName).ProductVersion;
            if (preVersion == null)
            {
                WriteToLog("Error: could not determin Precoius version on File " + syvoVelInstallLocationFileExeName);
                MessageBox.Show("QUATEREX-FTP.exe (" + syvoVelInstallLocationFileExeName + ") konnte nicht aktualisiert werden! Fehlermeldung: Vorversion konnte nicht festgestellt werden.",
                    "Fehler beim Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
                return false;
            }
            // Because && binds tighter than ||, the test below means major < 1, or major == 1 and
            // minor < 2.
            string[] preVersionParts = preVersion.Split('.');
            // Compares only major and minor, so "1.1.9" and "0.5" are refused while "1.2.0", "2.0"
            // and "2.1" pass. A version with no dot throws IndexOutOfRangeException, and a
            // non-numeric part throws FormatException.
            if (int.Parse(preVersionParts[0]) < 1 || int.Parse(preVersionParts[0]) == 1 && int.Parse(preVersionParts[1]) < 2)
            {
                WriteToLog("Error: could not update below version 1.2.x " + syvoVelInstallLocationFileExeName);
                MessageBox.Show("QUATEREX-FTP.exe (" + syvoVelInstallLocationFileExeName + ") kann nicht aktualisiert werden. Der QUATEREX-FTP muss zum Aktualisieren mindestens die Version 1.2.x haben.",
                    "Fehler beim Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return false;
            }

            WriteToLog("Clearing old duplicate backups");
            // File.Move does not overwrite, so a backup left by an earlier run at the same version
            // would make the move throw; deleting it first lets the updater run again on that
            // version.
            if (File.Exists(syvoVelInstallLocationFileExeName + "." + preVersion))
            {
                File.Delete(syvoVelInstallLocationFileExeName + "." + preVersion);
            }
            WriteToLog("Backup current installation");
            // The backup name adds the full product version to the exe name, e.g.
            // "QUATEREX-FTP.exe.1.2.3". Moving rather than copying frees the name for the new
            // file.
            File.Move(syvoVelInstallLocationFileExeName, syvoVelInstallLocationFileExeName + "." + preVersion);

            WriteToLog("Write new Files");
            // The embedded bytes are written under the name the move freed; their version is not
            // checked.
            File.WriteAllBytes(syvoVelInstallLocationFileExeName, Resources.QUATEREX_FTP);

            // Main passes false only in the multi-install loop, where it asks once itself.
            if (askForChangeLogAfter)
            {
                AskToDisplayChangeLog();
            }
            

            WriteToLog("QUATEREX-FTP Update was executed sucessfully");
            return true;
        }

        /// <summary>
        /// On Yes, writes the embedded change log text to a fixed file in the temp folder,
        /// replacing any earlier copy, and opens that file through Process.Start.
        /// </summary>
        private static void AskToDisplayChangeLog()
        {
            if (MessageBox.Show("Der QUATEREX-FTP wurde erfolgreich aktualisiert und kann nun verwendet werden! Change-Log anzeigen?",
                "QUATEREX-FTP Update",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {
                WriteToLog("Extract and display Changelog");
                File.WriteAllText(Path.GetTempPath() + "\\QUATEREX-FTP_Change.log", Resources.change);
                Process.Start(Path.GetTempPath() + "\\QUATEREX-FTP_Change.log");
            }
        }
    }
}
