/*
 * Tests three entry points inside the per-test temp folder from DialogUmgebung. The status report
 * passes recipient, subject, text, the error collector and both logs to a mail outbox redirected
 * through MAPI_OUTBOX. The update path reports an unreachable server once as a message and once as
 * a log line. The proxy lookup turns http_proxy into a host and port pair. Each test that changes
 * an environment variable restores the old value in finally, so later tests see the process
 * environment unchanged.
 */
using System;
using System.IO;
using SYVOVEL;
using SYVOVEL._02GUI.Sub;
using SYVOVEL._03Zusatzklassen;
using Xunit;

namespace Tests.SYVOVEL_Dialoge
{
    public class BerichtUpdateProxyTest : DialogUmgebung
    {
        [Fact]
        public void SendReport_UebergibtEmpfaengerBetreffTextUndBeideLogs()
        {
            // The old value may be null; it is kept so the finally block can restore it even when
            // send_Report throws.
            string alt = Environment.GetEnvironmentVariable("MAPI_OUTBOX");
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", Pfad("outbox"));
            ti.data.exception_collector = "Testfehler 4711";
            try
            {
                GUI_Haupt_Code.send_Report();
            }
            finally
            {
                Environment.SetEnvironmentVariable("MAPI_OUTBOX", alt);
            }

            // Assert.Single needs exactly one file in the outbox, which works because the folder
            // is new for each test.
            string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(Pfad("outbox"))));
            Assert.Contains("To: office@support-team.example <SMTP:office@support-team.example>\n", mail);
            Assert.Contains("Subject: QUATEREX-FTP Statusbericht\n", mail);
            Assert.Contains("Attachment: " + ti.Const.con_log + "\nAttachment: " + ti.Const.log + "\n", mail);
            Assert.Contains("Dialog: yes", mail);
            Assert.Contains("bitte prüfen Sie den folgenden Bericht.", mail);
            Assert.Contains("Testfehler 4711", mail);
        }

        [Fact]
        public void Update_MeldetUnerreichbarenUpdateServer()
        {
            // MeldungenSchliessen closes each box the update call opens, so the call cannot block;
            // exactly one message is expected.
            var meldungen = MeldungenSchliessen(() => DRANODOR_Update.update("dkf", "", null));

            Assert.Contains("Update-Server konnte nicht erreicht werden.", Assert.Single(meldungen));

            // die Versionsprüfung protokolliert den unerreichbaren Server, statt eine Ausnahme zu werfen
            DRANODOR_Update.check_update(true, 1, 4, 19, "dkf");
            Assert.Contains("vendor.example nicht erreichbar Update-Check nicht möglich!", File.ReadAllText(ti.Const.log));
        }

        /// <summary>
        /// A URL without a port expects "80", the HTTP default; with no variable set, host and port
        /// both come back as "0" instead of null.
        /// </summary>
        [Theory]
        [InlineData("http://127.0.0.1:8888", "127.0.0.1", "8888")]
        [InlineData("http://proxy.example", "proxy.example", "80")]
        [InlineData(null, "0", "0")]
        public void GetProxy_LiefertSystemProxyOderNull(string umgebung, string host, string port)
        {
            string alt = Environment.GetEnvironmentVariable("http_proxy");
            string altGross = Environment.GetEnvironmentVariable("HTTP_PROXY");
            Environment.SetEnvironmentVariable("http_proxy", umgebung);
            // Both spellings are set by the test, the upper-case one cleared, so a value inherited
            // by the test process cannot mix into a case.
            Environment.SetEnvironmentVariable("HTTP_PROXY", null);
            try
            {
                Assert.Equal(new[] { host, port }, GUI_Login.get_proxy());
            }
            finally
            {
                Environment.SetEnvironmentVariable("http_proxy", alt);
                Environment.SetEnvironmentVariable("HTTP_PROXY", altGross);
            }
        }
    }
}
