/*
 * Tests DKSzipFile. MakeZip builds a small tree, with an INI file at the top and a text file in a
 * subfolder, and zips it with ZipFolder. The tests then extract a single entry, extract
 * everything, zip from a relative path with a file filter, and update an archive and read it back
 * through the SevenZip calls.
 */
using System.IO;
using LanriRia;
using Xunit;

namespace Tests.LanriRia
{
    public class ZipTests : TempFolder
    {
        string MakeZip()
        {
            Directory.CreateDirectory(File("quelle/sub"));
            System.IO.File.WriteAllText(File("quelle/DranodorPacket.ini"), "[PACKET]\r\nName=Tool_01\r\n");
            System.IO.File.WriteAllText(File("quelle/sub/liesmich.txt"), "Hallo");
            string zip = File("Tool_01.zip");
            DKSzipFile.ZipFolder(File("quelle"), zip, 4096, 9, "Paket");
            return zip;
        }

        [Fact]
        public void ZipFolder_ThenExtractOneFile()
        {
            string zip = MakeZip();
            Directory.CreateDirectory(File("tmp"));

            // Extraction by entry name writes the file into the target folder, and it returns
            // false when no entry has that name.
            Assert.True(DKSzipFile.extractFileOfZipfile(File("tmp"), zip, "DranodorPacket.ini"));
            Assert.Equal("[PACKET]\r\nName=Tool_01\r\n", System.IO.File.ReadAllText(File("tmp/DranodorPacket.ini")));
            Assert.False(DKSzipFile.extractFileOfZipfile(File("tmp"), zip, "fehlt.ini"));
        }

        [Fact]
        public void ZipFolder_ThenExtractAll_KeepsFolders()
        {
            string zip = MakeZip();

            DKSzipFile.ExtractToFolder(zip, File("ziel"));

            Assert.Equal("Hallo", System.IO.File.ReadAllText(File("ziel/sub/liesmich.txt")));
            Assert.True(System.IO.File.Exists(File("ziel/DranodorPacket.ini")));
        }

        [Fact]
        public void ZipFolder_RelativeFolderWithFilter_SubfoldersRelativeAndFiltered()
        {
            MakeZip();
            System.IO.File.WriteAllText(File("quelle/sub/sub.ini"), "[A]");
            string alt = Directory.GetCurrentDirectory();
            // The source folder is given relatively, so the current directory is switched to the
            // temp folder and restored in finally. The ".ini" filter must keep sub/sub.ini with
            // its subfolder path and leave out liesmich.txt.
            Directory.SetCurrentDirectory(Path);
            try { DKSzipFile.ZipFolder("quelle", "nur-ini.zip", 4096, 9, null, ".ini"); }
            finally { Directory.SetCurrentDirectory(alt); }

            DKSzipFile.ExtractToFolder(File("nur-ini.zip"), File("ziel"));

            Assert.True(System.IO.File.Exists(File("ziel/sub/sub.ini")));
            Assert.False(System.IO.File.Exists(File("ziel/sub/liesmich.txt")));
        }

        [Fact]
        public void SevenZip_UpdateThenGetFile()
        {
            string zip = MakeZip();
            Directory.CreateDirectory(File("neu"));
            System.IO.File.WriteAllText(File("neu/neu.txt"), "neu");
            string alt = Directory.GetCurrentDirectory();

            // The update stores the folder neu in the archive, so its file becomes the entry
            // neu\neu.txt. The local copy is then deleted and the current directory moved there,
            // so SevenZip_GetDatei must restore neu.txt from the archive.
            Assert.True(DKSzipFile.SevenZip_UpateDatei(zip, File("neu")));
            Directory.SetCurrentDirectory(File("neu"));
            System.IO.File.Delete("neu.txt");
            try { Assert.True(DKSzipFile.SevenZip_GetDatei(zip, @"neu\neu.txt")); }
            finally { Directory.SetCurrentDirectory(alt); }

            Assert.Equal("neu", System.IO.File.ReadAllText(File("neu/neu.txt")));
        }
    }
}
