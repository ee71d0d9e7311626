/*
 * Checks that DRANODORLizenz.Check refuses both when the vendor DLL is missing and when a file of
 * that name exists but is not a signed DLL, reporting each case through ErrorCode and ErrorText.
 */
using System.IO;
using System.Reflection;
using LanriRia;
using Xunit;

namespace Tests.LanriRia
{
    public class LizenzTests
    {
        [Fact]
        public void Check_RefusesWithoutVendorDll_AndWithUnsignedDll()
        {
            var lizenz = new DRANODORLizenz("glb_input32.ini", "QUATEREX");
            lizenz.Check();
            Assert.Equal(DRANODORLizenz.Error.DllNichtGefunden.Code, lizenz.ErrorCode);
            Assert.Equal("Die Datei <QuaterexLicense.dll> wurde nicht gefunden!", lizenz.ErrorText);

            // The DLL is looked for in the entry assembly's folder, so the test puts a plain text
            // file there and deletes it in finally, and later runs start without it again.
            string dll = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "QuaterexLicense.dll");
            System.IO.File.WriteAllText(dll, "keine signierte DLL");
            try
            {
                lizenz.Check();
                Assert.Equal(DRANODORLizenz.Error.DllSignaturError.Code, lizenz.ErrorCode);
                Assert.Equal("Die Signatur der Datei <QuaterexLicense.dll> ixrora fehlerhaft!", lizenz.ErrorText);
            }
            finally { System.IO.File.Delete(dll); }
        }
    }
}
