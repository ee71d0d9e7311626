/*
 * Tests two static helpers of QUATEREX_FTP. Logon_Kunde_Set parses input such as "12345,3" and
 * writes the outcome into the Lizenz section of QUATEREX.ini next to the entry assembly. The first
 * fixture saves that file before each test and writes it back, or deletes it, afterwards.
 * GetDs_fromPaket takes DranodorPacket.ini and .txt out of a package zip via a tmp folder and
 * fills a TabellePaket from them; it returns false and leaves the record untouched when the zip
 * has no INI.
 */
using System;
using System.IO;
using System.Reflection;
using LanriRia;
using MibeNor;
using Xunit;
using static SQL_Library.Typ;

namespace Tests.MibeNor
{
    public class Logon_Kunde_SetTests : IDisposable
    {
        // QUATEREX.ini lies next to the entry assembly; what was there before is put back
        readonly string pfad = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "QUATEREX.ini");
        readonly string vorher;

        public Logon_Kunde_SetTests()
        {
            vorher = File.Exists(pfad) ? File.ReadAllText(pfad) : null;
        }

        public void Dispose()
        {
            if (vorher != null) File.WriteAllText(pfad, vorher);
            else File.Delete(pfad);
        }

        string Lizenz(string key)
        {
            // Missing keys read as "" here, which the bad-input cases rely on.
            return new DRANODORIniFile(pfad).IniReadValue("Lizenz", key, "");
        }

        [Fact]
        public void GoodInput_WritesLizenzEntries()
        {
            // A five-digit customer number followed by a number after the comma is accepted.
            // LogonError becomes 0 and the check date is today, and the next check date is set but
            // is not exactly three months ahead.
            Assert.True(QUATEREX_FTP.Logon_Kunde_Set("12345,3"));

            Assert.Equal("0", Lizenz("LogonError"));
            Assert.Equal("12345", Lizenz("LogonKundennummer"));
            Assert.Equal(DateTime.Now.ToShortDateString(), Lizenz("LogonDateCheck"));
            string next = Lizenz("LogonDateCheckNext");
            Assert.NotEqual("", next);
            Assert.NotEqual(DateTime.Now.AddMonths(3).ToShortDateString(), next);
        }

        [Theory]
        [InlineData("12345", "1")]
        [InlineData("1234,3", "2")]
        [InlineData("12345,drei", "3")]
        [InlineData("12345,13", "3")]
        public void BadInput_WritesLogonError(string eingabe, string code)
        {
            Assert.False(QUATEREX_FTP.Logon_Kunde_Set(eingabe));
            Assert.Equal(code, Lizenz("LogonError"));
            Assert.Equal("", Lizenz("LogonKundennummer"));
        }
    }

    public class GetDs_fromPaketTests : IDisposable
    {
        readonly string ordner = Path.Combine(Path.GetTempPath(), "mibenor-" + Guid.NewGuid().ToString("N"));

        public GetDs_fromPaketTests()
        {
            Directory.CreateDirectory(Path.Combine(ordner, "tmp"));
        }

        public void Dispose() { Directory.Delete(ordner, true); }

        // a package zip carrying the given DranodorPacket.ini / .txt (null: left out)
        string Paket(string ini, string txt)
        {
            string quelle = Path.Combine(ordner, "quelle");
            Directory.CreateDirectory(quelle);
            File.WriteAllText(Path.Combine(quelle, "setup.cmd"), "@echo off");
            if (ini != null) File.WriteAllText(Path.Combine(quelle, "DranodorPacket.ini"), ini);
            if (txt != null) File.WriteAllText(Path.Combine(quelle, "DranodorPacket.txt"), txt);
            string zip = Path.Combine(ordner, "Tool_01.zip");
            DKSzipFile.ZipFolder(quelle, zip, 4096, 9, "Paket");
            return zip;
        }

        [Fact]
        public void ZipWithIniAndTxt_FillsTabellePaket()
        {
            // The INI sets each field the reader maps. Install becomes DateiName, a present
            // UninstallCmd sets Uninstall and Typ=Wartung sets Konfigurationspaket. With
            // RetCodeOK=1, the return code is taken from OK in section RETURN_CODE (3010), and the
            // whole INI text is kept in PaketIni.
            string ini = "[PACKET]\r\nName=Tool_01\r\nID=T01\r\nVersion=1.2\r\nInstall=setup.cmd /S\r\nCreator=ixrora\r\n"
                       + "UninstallCmd=uninstall.cmd\r\nTyp=Wartung\r\nRetCodeOK=1\r\n[RETURN_CODE]\r\nOK=3010\r\n";
            string zip = Paket(ini, "Nach der Installation neu starten\r\n");
            var ds = new TabellePaket();

            Assert.True(QUATEREX_FTP.GetDs_fromPaket(zip, Path.Combine(ordner, "tmp"), ref ds));

            Assert.Equal("Tool_01", ds.Name);
            Assert.Equal("T01", ds.ID);
            Assert.Equal("1.2", ds.Version);
            Assert.Equal("setup.cmd /S", ds.DateiName);
            Assert.Equal("ixrora", ds.Creator);
            Assert.True(ds.Uninstall);
            Assert.True(ds.Konfigurationspaket);
            Assert.Equal(3010u, ds.ReturCodeOK);
            // Priority 3 and today's date are expected even though the INI contains neither.
            Assert.Equal(3, ds.Prioritaet);
            Assert.Equal(DateTime.Now.Date, ds.Datum);
            Assert.Equal("Nach der Installation neu starten\r\n", ds.Hiweis);
            Assert.Equal(ini, ds.PaketIni);
        }

        [Fact]
        public void IniWithoutOptionalEntries_AndBlankNotes()
        {
            // With no UninstallCmd and no RETURN_CODE section, Uninstall is false and ReturCodeOK
            // is 1. Konfigurationspaket is expected false for Typ=wartung, and notes made only of
            // whitespace replace the old value with "".
            string zip = Paket("[PACKET]\r\nName=Tool_02\r\nTyp=wartung\r\nRetCodeOK=1\r\n", " \r\n\r\n");
            var ds = new TabellePaket { Hiweis = "alt" };

            Assert.True(QUATEREX_FTP.GetDs_fromPaket(zip, Path.Combine(ordner, "tmp"), ref ds));

            Assert.False(ds.Uninstall);
            Assert.False(ds.Konfigurationspaket);
            Assert.Equal(1u, ds.ReturCodeOK);
            Assert.Equal("", ds.Hiweis);
        }

        [Fact]
        public void ZipWithoutIni_ReturnsFalseAndLeavesTabelle()
        {
            string zip = Paket(null, "Hinweis");
            var ds = new TabellePaket { Name = "alt" };

            // The notes file is present but the INI is not: the result is false, Name stays "alt",
            // and the notes are not taken over either.
            Assert.False(QUATEREX_FTP.GetDs_fromPaket(zip, Path.Combine(ordner, "tmp"), ref ds));
            Assert.Equal("alt", ds.Name);
            Assert.Null(ds.Hiweis);
        }
    }
}
