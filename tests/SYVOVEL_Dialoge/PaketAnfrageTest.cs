using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using FluentFTP;
using iTextSharp.text.pdf;
using SYVOVEL;
using SYVOVEL._02GUI.Sub;
using Xunit;

namespace Tests.SYVOVEL_Dialoge
{
    public class PaketAnfrageTest : DialogUmgebung
    {
        /// <summary>
        /// The remote folder that receives sent requests; it is listed before and after each send.
        /// </summary>
        private const string Anfragen = "home/PaketAnfragen";

        public PaketAnfrageTest()
        {
            // Anmeldung am FTP-Stand-in (stubs/ftp-server, von tests/run gestartet)
            ti.settings.FTP_Server = "127.0.0.1";
            GUI_Login_Code.set_login_settings("kunde", "quaterex");
        }

        private static Dictionary<string, long> Liste()
        {
            // Maps each entry name to its size, so new uploads can be found by name and checked by
            // length.
            return FTP.Code.get_Dir_Contents(Anfragen).ToDictionary(i => (string)i.Name, i => (long)i.Size);
        }

        private GUI_PacketRequest Ausgefuellt()
        {
            var fenster = new GUI_PacketRequest();
            fenster.Show();
            fenster.textBox_Kdnnr.Text = "K-4711";
            fenster.textBox_Swname.Text = "Tool_01";
            fenster.checkBox_Win1064.Checked = true;
            File.WriteAllText(Pfad("anhang.txt"), "Anhang zur Anfrage");
            // The attachment list is set on the field directly, so no file dialog is needed.
            fenster.dateien = new[] { Pfad("anhang.txt") };
            return fenster;
        }

        public override void Dispose()
        {
            // Disconnects the shared client, so the next test opens a fresh connection, possibly
            // on another port.
            FTP.Code.client.Disconnect();
            base.Dispose();
        }
        private static GUI_PacketRequest_Code.packet_request_infos Anfrage()
        {
            return new GUI_PacketRequest_Code.packet_request_infos
            {
                kdnnr = "K-4711", sex = "Frau", name = "Erika Muster", telnr = "0123 45678",
                email = "erika@kunde.example", swname = "Tool_01", files = new[] { "a.txt", "b.txt" },
                dllink = "https://dl.kunde.example/tool", win1064 = true, termin = new DateTime(2024, 5, 1),
                settings = "Silent-Install", hints = "Bitte bis Mai"
            };
        }

        private static string PdfText(string datei)
        {
            var reader = new PdfReader(datei);
            // Code page 28591 (ISO-8859-1) maps each byte to one character, so the raw content
            // stream of page one can be searched for literal text.
            try { return Encoding.GetEncoding(28591).GetString(reader.GetPageContent(1)); }
            finally { reader.Close(); }
        }

        [Fact]
        public void CreatePDF_SchreibtFelderUndMerktKontaktdaten_AuchBeiDerZweitenAnfrage()
        {
            var erste = Anfrage();
            erste.kdnnr = "K-0001";
            // Two requests run one after the other. The second overwrites test.pdf, so finding
            // K-4711 shows the second PDF really was written.
            GUI_PacketRequest_Code.CreatePDF(erste);
            GUI_PacketRequest_Code.CreatePDF(Anfrage());

            string text = PdfText(Pfad("test.pdf"));
            // PDF content streams hold text operands in parentheses, hence "(" + zeile + ")";
            // win1064 set to true appears as True and the unset Windows 7 flag as False.
            foreach (string zeile in new[] { "Paket Anfrage für: K-4711", "Ansprechpartner: Frau Erika Muster",
                         "Telefonnummer: 0123 45678", "E-Mail: erika@kunde.example", "Softwarename: Tool_01",
                         "Dateien hochgeladen: a.txt, b.txt", "Downloadlink: https://dl.kunde.example/tool",
                         "Windows 10 64 Bit: True", "Windows 7 32 Bit: False", "Silent-Install", "Bitte bis Mai" })
                Assert.Contains("(" + zeile + ")", text);

            // The contact fields come back for prefilling; the customer number is not stored, so
            // it stays null.
            var vorbelegt = GUI_PacketRequest_Code.get_ini_data();
            Assert.Equal("Frau", vorbelegt.sex);
            Assert.Equal("Erika Muster", vorbelegt.name);
            Assert.Equal("0123 45678", vorbelegt.telnr);
            Assert.Equal("erika@kunde.example", vorbelegt.email);
            Assert.Null(vorbelegt.kdnnr);
        }
    
        [Fact]
        public void Senden_LegtPdfUndDateienAufDenServer_UndMeldetErfolg()
        {
            // The name stored in the INI must appear prefilled when the window is built.
            ti.settings.INI.IniWriteValue("FTP", "pak_req_name", "Erika Muster");
            var vorher = Liste();
            List<string> meldungen;
            using (var fenster = Ausgefuellt())
            {
                Assert.Equal("Erika Muster", fenster.textBox_Name.Text);
                // MeldungenSchliessen closes the success box, so PerformClick can return; the
                // window is hidden afterwards.
                meldungen = MeldungenSchliessen(() => fenster.button_Senden.PerformClick());
                Assert.False(fenster.Visible);
            }

            // Only entries missing before the send count as new. They are deleted before the
            // asserts run, so a failing assert leaves no files on the server.
            var neu = Liste().Where(d => !vorher.ContainsKey(d.Key)).ToDictionary(d => d.Key, d => d.Value);
            foreach (string name in neu.Keys)
                FTP.Code.client.DeleteFile(Anfragen + "/" + name);
            Assert.Contains("erfolgreich gesendet", Assert.Single(meldungen));
            // Exactly two new files are expected: the request PDF and the attachment.
            Assert.Equal(2, neu.Count);
            // The uploaded PDF is named paketanfrage…pdf, and its size must equal the local
            // test.pdf.
            Assert.Equal(new FileInfo(Pfad("test.pdf")).Length, neu.Single(d => d.Key.StartsWith("paketanfrage") && d.Key.EndsWith(".pdf")).Value);
            // 18 is the byte length of "Anhang zur Anfrage" as written in Ausgefuellt (6+1+3+1+7).
            Assert.Equal(18, neu["anhang.txt"]);
        }

        [Fact]
        public void Senden_OhneServer_MeldetFehler_UndFensterBleibtOffen()
        {
            // Port 0 lets the operating system choose a free port. Stopping the listener leaves
            // that port with nothing listening, so the connection is refused.
            var frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            // The client disconnects before the port changes, so the next connect uses the new
            // port.
            FTP.Code.client.Disconnect();
            FTP.Code.client.Port = port;
            try
            {
                using (var fenster = Ausgefuellt())
                {
                    var meldungen = MeldungenSchliessen(() => fenster.button_Senden.PerformClick());

                    Assert.Contains("konnte nicht gesendet werden", Assert.Single(meldungen));
                    // After a failure the window stays open and the send button stays enabled, so
                    // the user can try again.
                    Assert.True(fenster.Visible);
                    Assert.True(fenster.button_Senden.Enabled);
                }
            }
            finally
            {
                // Port 21 is set back so later tests reach the server again.
                FTP.Code.client.Port = 21;
            }
        }
    }
}
