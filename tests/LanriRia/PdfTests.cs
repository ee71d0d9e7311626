/*
 * Builds a short PDF report with DRANODOR_PDF and checks the output only coarsely: the file must
 * start with the %PDF signature and be longer than 1000 bytes. A second test shows that Open
 * reports a failure through a non-zero return value and a message instead of throwing.
 */
using System.Collections.Generic;
using System.IO;
using LanriRia;
using Xunit;

namespace Tests.LanriRia
{
    public class PdfTests : TempFolder
    {
        [Fact]
        public void Pdf_WithTextTabLineAndTable()
        {
            var pdf = new DRANODOR_PDF(File("bericht.pdf"));
            string message = null;
            pdf.Set_Margines(30, 30, 30, 30);
            // Margins are set before Open, and Open returns 0 on success.
            Assert.Equal(0, pdf.Open(ref message));
            pdf.Add_StandardBoldUndeline("Paketliste");
            pdf.Add_NewLine();
            pdf.Add_Tab_Small(new List<string> { "Name", "ein viel zu langer Text", "Version" }, 60);
            pdf.Add_Table(new List<string> { "Name", "Version" }, new[] { 3, 1 },
                          new List<string[]> { new[] { "Tool_01", "1.0" }, new[] { "Tool_02", "2.1" } });
            pdf.Close();

            byte[] data = System.IO.File.ReadAllBytes(File("bericht.pdf"));
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(data, 0, 4));
            Assert.True(data.Length > 1000);
        }

        [Fact]
        public void Pdf_OpenOnMissingFolder_ReturnsErrorAndMessage()
        {
            // The subfolder "fehlt" is never created, so the file cannot be opened.
            var pdf = new DRANODOR_PDF(File("fehlt/bericht.pdf"));
            string message = null;

            Assert.NotEqual(0, pdf.Open(ref message));
            Assert.NotNull(message);
        }
    }
}
