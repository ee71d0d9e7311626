/*
 * Exercises the INI reader/writer, the INI parser and the string cipher of LanriRia against files
 * in the fixture's temp folder. DRANODORIniFile is driven through value writes and reads, key and
 * section listing, and the Get_Int32/Get_Int64 hex readers. DRANODORIniParser is loaded from a
 * file or a TextReader, changed with SetValue, written with SaveSettings and then reloaded to
 * check the round trip. Each test writes its own file first, so no test depends on another's
 * state.
 */
using System.IO;
using System.Text;
using LanriRia;
using Xunit;

namespace Tests.LanriRia
{
    public class IniTests : TempFolder
    {
        [Fact]
        public void IniFile_WritesAndReadsValues()
        {
            var ini = new DRANODORIniFile(File("a.ini"));
            ini.IniWriteValue("FTP", "FTP_Server", "127.0.0.1");
            ini.IniWriteValue("FTP", "Default_User", "kunde");
            ini.IniWriteValue("Lizenz", "LogonError", "0");
            ini.IniWriteValue("ftp", "default_user", "anders");          // Namen ohne Groß-/Kleinschreibung

            Assert.Equal("anders", ini.IniReadValue("FTP", "Default_User", null));
            Assert.Equal("127.0.0.1", ini.IniReadValue("Ftp", "FTP_SERVER", null));
            Assert.Null(ini.IniReadValue("FTP", "fehlt", null));
            Assert.Equal(new[] { "FTP_Server", "Default_User" }, ini.IniReadKeys("FTP"));
            Assert.Equal(new[] { "FTP", "Lizenz" }, ini.IniReadSections());
        }

        [Fact]
        public void IniFile_NullValueDeletesKey_NullKeyDeletesSection()
        {
            // The file mixes an empty value (y=), spaces around the equals sign and a quoted
            // value. The reads below check that an empty value falls back to the default, and that
            // " \"2\" " comes back as 2 through a lookup with a different key case.
            System.IO.File.WriteAllText(File("b.ini"), "[A]\r\nx=1\r\ny=\r\n[B]\r\nz = \"2\" \r\n");
            var ini = new DRANODORIniFile(File("b.ini"));
            Assert.Equal("vorgabe", ini.IniReadValue("A", "y", "vorgabe"));   // leerer Wert gibt die Vorgabe
            Assert.Equal("2", ini.IniReadValue("B", "Z", ""));

            // A null value removes only key x. A null key removes section B as a whole.
            ini.IniWriteValue("A", "x", null);
            ini.IniWriteValue("B", null, null);

            Assert.Equal(new[] { "y" }, ini.IniReadKeys("A"));
            // After section B is removed, listing its keys gives one empty string rather than an
            // empty array, and the test pins this result down.
            Assert.Equal(new[] { "" }, ini.IniReadKeys("B"));
            Assert.Equal(new[] { "A" }, ini.IniReadSections());
        }

        [Fact]
        public void IniFile_ReadSections_NoHeaderGivesEmptyList()
        {
            System.IO.File.WriteAllText(File("leer.ini"), "x=1\r\n");
            Assert.Empty(new DRANODORIniFile(File("leer.ini")).IniReadSections());
        }

        [Fact]
        public void IniFile_ReadKeys_GrowsBufferForLongSections()
        {
            // 600 lines of the form SchluesselN=N make the key list long, so the reader must
            // enlarge its buffer and still return every key in file order, ending with
            // Schluessel599.
            var sb = new StringBuilder("[Viele]\r\n");
            for (int i = 0; i < 600; i++) sb.Append("Schluessel" + i + "=" + i + "\r\n");
            System.IO.File.WriteAllText(File("c.ini"), sb.ToString());

            string[] keys = new DRANODORIniFile(File("c.ini")).IniReadKeys("Viele");

            Assert.Equal(600, keys.Length);
            Assert.Equal("Schluessel599", keys[599]);
        }

        [Fact]
        public void IniFile_HexValues()
        {
            // Lines end in a bare \n here. 0x1000C0 has the prefix, while 1FFFFFFFF is still read
            // as hex without one. That value exceeds Int32, so Get_Int32 gives -1 while Get_Int64
            // returns it; a non-hex value and a missing key also give -1.
            System.IO.File.WriteAllText(File("d.ini"), "[Hex]\nwert=0x1000C0\ngross=1FFFFFFFF\nfalsch=xyz\n");
            var ini = new DRANODORIniFile(File("d.ini"));

            Assert.Equal(0x1000C0, ini.Get_Int32("Hex", "wert"));
            Assert.Equal(0x1FFFFFFFFL, ini.Get_Int64("Hex", "gross"));
            Assert.Equal(-1, ini.Get_Int32("Hex", "gross"));
            Assert.Equal(-1, ini.Get_Int32("Hex", "falsch"));
            Assert.Equal(-1L, ini.Get_Int64("Hex", "fehlt"));
        }

        [Fact]
        public void IniParser_ReadsSetsAndSaves()
        {
            // The single quotes in Tool 'eins' come back as spaces ("Tool  eins "). Section and
            // key names are returned upper-cased ([Leer] becomes LEER), while lookups ignore case.
            System.IO.File.WriteAllText(File("p.ini"), "[PACKET]\r\nName=Tool 'eins'\r\nID=7\r\n[Leer]\r\n");
            var parser = new DRANODORIniParser(File("p.ini"));
            Assert.Equal(new[] { "PACKET", "LEER" }, parser.GetSection);
            Assert.Equal("Tool  eins ", parser.GetValue("packet", "name", ""));
            Assert.Equal("-", parser.GetValue("PACKET", "Version", "-"));

            parser.SetValue("Packet", "ID", "8");
            parser.SetValue("Packet", "Version", "1.2");
            // Setting an existing key replaces it in place and a new key is appended, so the order
            // stays NAME, ID, VERSION. Both values survive SaveSettings and a fresh load.
            Assert.Equal(new[] { "NAME", "ID", "VERSION" }, parser.GetKeys("packet"));
            parser.SaveSettings(File("q.ini"));

            var gelesen = new DRANODORIniParser(File("q.ini"));
            Assert.Equal("8", gelesen.GetValue("PACKET", "ID", ""));
            Assert.Equal("1.2", gelesen.GetValue("PACKET", "VERSION", ""));
        }

        [Fact]
        public void IniParser_FromText_RepeatedEmptyKeyKeepsFollowingLines()
        {
            // The first Name= has an empty value. The test checks that this does not stop parsing:
            // the repeated Name still yields Tool, and the later section MEHR is still read.
            var parser = new DRANODORIniParser(new StringReader("[PACKET]\nName=\nName=Tool\n[Mehr]\nID=7\n"));
            Assert.Equal("Tool", parser.GetValue("PACKET", "Name", ""));
            Assert.Equal("7", parser.GetValue("MEHR", "ID", ""));
        }

        [Fact]
        public void Crypt_RoundTrip_PlainAndNullStay()
        {
            // Crypt must change the text and Decrypt must undo it. Decrypt returns text that is
            // not encrypted unchanged and null for null, and a value encrypted with another key
            // does not decrypt to the plain text.
            string crypt = DRANODORCrypt.Crypt("geheim");
            Assert.NotEqual("geheim", crypt);
            Assert.Equal("geheim", DRANODORCrypt.Decrypt(crypt));
            Assert.Equal("geheim", DRANODORCrypt.Decrypt("geheim"));
            Assert.Null(DRANODORCrypt.Decrypt(null));
            Assert.NotEqual("geheim", DRANODORCrypt.Decrypt(DRANODORCrypt.Crypt("geheim", "4711" + "01.01.2024")));
        }
    }
}
