/*
 * Tests for DRANODOR_File inside a temporary folder provided by the TempFolder base class, where
 * File builds a path within that folder and Path is its root. They cover creating, renaming,
 * copying, moving and deleting folders and files. They also cover listing files by extension,
 * building backup names and directories, and formatting byte sizes. Culture-dependent tests set
 * the thread culture and restore it in finally, so other tests keep their own culture.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using LanriRia;
using Xunit;

namespace Tests.LanriRia
{
    public class FileTests : TempFolder
    {
        [Fact]
        public void Folders_CreateRenameCopyMoveDelete()
        {
            string message = null;
            // Creates the nested folder a/b in one call.
            Assert.True(DRANODOR_File.verzeichnisAnlegen(File("a/b")));
            System.IO.File.WriteAllText(File("a/b/x.txt"), "x");
            // The chain is: a is renamed to c, c is copied recursively to d, d is moved to e, and
            // c is deleted, so only e/b/x.txt is left.
            Assert.True(DRANODOR_File.verzeichnisUmbenennen(File("a"), File("c")));
            DRANODOR_File.verzeichnisKopieren(File("c"), File("d"), true);
            Assert.True(DRANODOR_File.Verzeichnis_Move(ref message, File("d"), File("e")));
            Assert.True(DRANODOR_File.verzeichnisLöschen(ref message, File("c")));

            Assert.True(System.IO.File.Exists(File("e/b/x.txt")));
            Assert.False(DRANODOR_File.verzeichnisExists(File("c")));
            Assert.False(DRANODOR_File.verzeichnisExists(File("d")));
            // Moving a missing folder must return false and set message.
            Assert.False(DRANODOR_File.Verzeichnis_Move(ref message, File("fehlt"), File("f")));
            Assert.NotNull(message);
        }

        [Fact]
        public void Files_CreateCopyMoveDelete()
        {
            Assert.True(DRANODOR_File.fileCreate(File("a.txt")));
            System.IO.File.WriteAllText(File("b.txt"), "b");
            // fileCopy does not overwrite an existing target but still returns true, so a.txt
            // keeps the empty content from fileCreate.
            Assert.True(DRANODOR_File.fileCopy(File("b.txt"), File("a.txt")));       // Ziel bleibt wie es ist
            Assert.Equal("", System.IO.File.ReadAllText(File("a.txt")));
            Assert.True(DRANODOR_File.fileCopyOverwrite(File("b.txt"), File("a.txt")));
            Assert.Equal("b", System.IO.File.ReadAllText(File("a.txt")));
            Assert.True(DRANODOR_File.fileMove(File("b.txt"), File("c.txt")));
            Assert.True(DRANODOR_File.fileDelete(File("a.txt")));

            // After the move and the delete, c.txt must be the only .txt file in the tree.
            Assert.Equal(new[] { File("c.txt") }, DRANODOR_File.verzeichnisGetAllFiles(Path, true, ".txt").ToArray());
            Assert.False(DRANODOR_File.fileCopy(File("fehlt.txt"), File("d.txt")));
        }

        [Fact]
        public void ListFiles_FiltersByExtension_InSubfolders()
        {
            Directory.CreateDirectory(File("sub"));
            System.IO.File.WriteAllText(File("a.ini"), "");
            System.IO.File.WriteAllText(File("b.TXT"), "");
            System.IO.File.WriteAllText(File("sub/c.ini"), "");

            // An empty filter matches all three files, including b.TXT and the file in the
            // subfolder.
            var alle = DRANODOR_File.verzeichnisGetAllFiles(Path, true, "");
            var ini = DRANODOR_File.verzeichnisGetAllFiles(Path, true, ".ini");
            FileInfo[] files = null;

            Assert.Equal(3, alle.Count);
            // The ".ini" filter skips b.TXT and finds sub/c.ini, in the order shown.
            Assert.Equal(new[] { File("a.ini"), File("sub/c.ini") }, ini.ToArray());
            Assert.True(DRANODOR_File.Verzeichnis_GetAllFiles(Path, ref files));
            // Two files means Verzeichnis_GetAllFiles lists only the top level (a.ini and b.TXT),
            // not sub/c.ini.
            Assert.Equal(2, files.Length);
        }

        [Fact]
        public void BackupNames_AndSizeText()
        {
            CultureInfo alt = Thread.CurrentThread.CurrentCulture;
            // de-DE fixes the short date format and the comma as decimal separator that the
            // expected strings use.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string datum = System.DateTime.Now.ToShortDateString();
                // The backup name is only a file name, of the form stem + "_backup_" + date + "_"
                // + more, ending with the original extension.
                Assert.StartsWith("log_backup_" + datum + "_", DRANODOR_File.MakeBackupName("/daten/log.txt"));
                Assert.EndsWith(".txt", DRANODOR_File.MakeBackupName("/daten/log.txt"));
                // A backup directory keeps the full path and appends "_" + date + "_".
                Assert.StartsWith("/daten/out_" + datum + "_", DRANODOR_File.MakeBackupDirectory("/daten/out"));

                // 1024 is still shown in bytes. 2560 / 1024 = 2.5 appears as "2 KB", with no
                // decimal. 5000000 / 1048576 ≈ 4.77 appears as "4,8 MB", with one decimal.
                Assert.Equal("1024 Bytes", DRANODOR_File.getGigaMegaKiloBytes(1024));
                Assert.Equal("2 KB", DRANODOR_File.getGigaMegaKiloBytes(2560));
                Assert.Equal("4,8 MB", DRANODOR_File.getGigaMegaKiloBytes(5000000));
                Assert.Equal("1,5 GB", DRANODOR_File.getGigaMegaKiloBytes(1.5 * 1024 * 1024 * 1024));
            }
            finally { Thread.CurrentThread.CurrentCulture = alt; }
        }

        [Fact]
        public void BackupNames_SlashDateStaysInName()
        {
            CultureInfo alt = Thread.CurrentThread.CurrentCulture;
            // en-US short dates contain "/", and the assertions require that the backup name still
            // has no directory part and that the backup directory still sits in /daten.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                string name = DRANODOR_File.MakeBackupName("/daten/log.txt");
                Assert.Equal(name, System.IO.Path.GetFileName(name));
                Assert.Equal("/daten", System.IO.Path.GetDirectoryName(DRANODOR_File.MakeBackupDirectory("/daten/out")));
            }
            finally { Thread.CurrentThread.CurrentCulture = alt; }
        }
    }
}
