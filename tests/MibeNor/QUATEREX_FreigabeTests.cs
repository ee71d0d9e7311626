/*
 * Tests the share helpers of QUATEREX_Freigabe against a net command found first on PATH, from the
 * test's base directory. Its shares are folders under NET_SHARES, and its connections are kept in
 * the file named by NET_USE_FILE. The constructor sets these variables and creates the share
 * Server\Freigabe; Dispose restores PATH, clears the other two and deletes the folder.
 */
using System;
using System.IO;
using MibeNor;
using Xunit;

namespace Tests.MibeNor
{
    /// <summary>net is the stand-in stubs/net beside the tests: its shares are folders under NET_SHARES.</summary>
    public class QUATEREX_FreigabeTests : IDisposable
    {
        readonly string ordner = Path.Combine(Path.GetTempPath(), "mibenor-" + Guid.NewGuid().ToString("N"));
        readonly string path = Environment.GetEnvironmentVariable("PATH");

        public QUATEREX_FreigabeTests()
        {
            Directory.CreateDirectory(Path.Combine(ordner, "shares", "Server", "Freigabe"));
            Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("NET_SHARES", Path.Combine(ordner, "shares"));
            Environment.SetEnvironmentVariable("NET_USE_FILE", Path.Combine(ordner, "net-use"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Environment.SetEnvironmentVariable("NET_SHARES", null);
            Environment.SetEnvironmentVariable("NET_USE_FILE", null);
            Directory.Delete(ordner, true);
        }

        [Fact]
        public void TestFreigabeZugriff_WritableAndMissingFolder()
        {
            // A writable folder gives true and leaves no TestFreigabe.ini behind, and a missing
            // folder gives false.
            Assert.True(QUATEREX_Freigabe.TestFreigabeZugriff(ordner));
            Assert.False(File.Exists(Path.Combine(ordner, "TestFreigabe.ini")));
            Assert.False(QUATEREX_Freigabe.TestFreigabeZugriff(Path.Combine(ordner, "fehlt")));
        }

        [Fact]
        public void NetUse_ConnectsAndDisconnects()
        {
            // Connect returns 0 on success, even with a password containing a space and quotes,
            // and 2 for an unknown share. Disconnecting the same share twice gives 0 and then 2,
            // and "*" drops every connection.
            Assert.Equal(0, QUATEREX_Freigabe.NetUse_Connect(@"\\Server\Freigabe", "ixrora", "geheim \"1\""));
            Assert.Equal(2, QUATEREX_Freigabe.NetUse_Connect(@"\\Server\Fehlt", "ixrora", "geheim"));
            Assert.Equal(0, QUATEREX_Freigabe.NetUse_DisConnect(@"\\Server\Freigabe"));
            Assert.Equal(2, QUATEREX_Freigabe.NetUse_DisConnect(@"\\Server\Freigabe"));

            Assert.Equal(0, QUATEREX_Freigabe.NetUse_Connect(@"\\Server\Freigabe", "ixrora", "geheim"));
            Assert.Equal(0, QUATEREX_Freigabe.NetUse_DisConnect("*"));
            Assert.Equal(2, QUATEREX_Freigabe.NetUse_DisConnect(@"\\Server\Freigabe"));
        }
    }
}
