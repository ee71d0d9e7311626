/*
 * Builds a package-request PDF from a filled-in request struct, remembers the contact details in
 * the INI file, and uploads the PDF over FTP under a random name. CreatePDF writes "test.pdf" to
 * the working directory and submit_pdf uploads that same relative path, so CreatePDF has to run
 * first. get_ini_data reads back the four contact values that CreatePDF stores, so a later request
 * form can start prefilled. The static document field is shared, and each CreatePDF call replaces
 * it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using SYVOVEL;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using FluentFTP;
using System.Net.Mail;
using System.Text;
using System.Security.Cryptography;
using System.Security.Permissions;
using static SYVOVEL.ti.settings;

namespace SYVOVEL._02GUI.Sub
{
    public class GUI_PacketRequest_Code
    {
		#region PacketRequest
		static Document pdfdoc;

        /// <summary>
        /// Returns whatever the FTP upload reports; it sends the local "test.pdf" under a name
        /// built from a random integer.
        /// </summary>
        public static bool submit_pdf()
        {
            var dirs = FTP.Code.get_Dir_Contents("/PaketAnfragen");
            byte[] data;
            int randomcode;
            using (var crypto_rndm= new RNGCryptoServiceProvider())
            {
                data = new byte[5];
                crypto_rndm.GetBytes(data);
                // ToInt32 reads bytes 0–3 as a signed int, so the value can be negative and the
                // name can contain a minus sign, e.g. "paketanfrage-1234.pdf".
                randomcode = BitConverter.ToInt32(data, 0);
            }
            return FTP.Code.upload_file("test.pdf", "home/PaketAnfragen/paketanfrage" + randomcode + ".pdf");
        }

        /// <summary>
        /// Fields are internal, so only code in the same assembly can set them; any field left
        /// unset keeps its default (null strings, false flags, default DateTime).
        /// </summary>
        public struct packet_request_infos
        {
            internal string kdnnr;
            internal string sex;
            internal string name;
            internal string telnr;
            internal string email;
            internal string swname;
            internal string[] files;
            internal string dllink;
            internal bool win764;
            internal bool win732;
            internal bool win864;
            internal bool win832;
            internal bool win1064;
            internal bool win1032;
            internal DateTime termin;
            internal string settings;
            internal string hints;
        }

        /// <summary>
        /// The sections are added in a fixed top-to-bottom order, each as its own paragraph.
        /// </summary>
        public static void CreatePDF(packet_request_infos infos)
        {
            string filename = "test.pdf";
            pdfdoc = new Document();
            // FileMode.Create overwrites any previous "test.pdf"; the stream is released only after
            // pdfdoc.Close() (iTextSharp flushes it but leaves it open), so an exception
            // before that leaves the file open.
            FileStream pdfstream = new FileStream(filename, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(pdfdoc, pdfstream);

            pdfdoc.Open();

            PdfContentByte DirectContent = writer.DirectContent;


            Font header = FontFactory.GetFont("Arial", 18);
            Font normaltext = FontFactory.GetFont("Arial", 10);
            Font normalsmalltext = FontFactory.GetFont("Arial", 8);
            Font normaltextbold = FontFactory.GetFont("Arial", 10, Font.BOLD);
            Font normalsmalltextitalic = FontFactory.GetFont("Arial", 8, Font.ITALIC);


            pdfdoc.Add(CreateParagraph("Paket Anfrage für: " + infos.kdnnr, header));
            pdfdoc.Add(AddEmptyParagraph());
            pdfdoc.Add(AddEmptyParagraph());

            pdfdoc.Add(CreateParagraph("Ansprechpartner: " + infos.sex + " " + infos.name, normaltext));
            pdfdoc.Add(CreateParagraph("Telefonnummer: " + infos.telnr, normaltext));
            pdfdoc.Add(CreateParagraph("E-Mail: " + infos.email, normaltextbold));

            pdfdoc.Add(AddEmptyParagraph());

            pdfdoc.Add(CreateParagraph("Softwarename: " + infos.swname, normaltext));

            pdfdoc.Add(AddEmptyParagraph());

            // A null file list prints an empty value rather than throwing; an empty array from
            // filechooser gives the same result.
            pdfdoc.Add(CreateParagraph("Dateien hochgeladen: " + (infos.files != null ? string.Join(", ", infos.files) : ""), normaltext));
            pdfdoc.Add(CreateParagraph("Downloadlink: " + infos.dllink, normaltext));
            pdfdoc.Add(CreateParagraph("Betriebssystem Auswahl", normaltextbold));
            // bool.ToString prints "True" or "False" for each operating-system choice.
            pdfdoc.Add(CreateParagraph("Windows 10 32 Bit: " + infos.win1032.ToString(), normaltext));
            pdfdoc.Add(CreateParagraph("Windows 10 64 Bit: " + infos.win1064.ToString(), normaltext));
            pdfdoc.Add(CreateParagraph("Windows 8 32 Bit: " + infos.win832.ToString(), normaltext));
            pdfdoc.Add(CreateParagraph("Windows 8 64 Bit: " + infos.win864.ToString(), normaltext));
            pdfdoc.Add(CreateParagraph("Windows 7 32 Bit: " + infos.win732.ToString(), normaltext));
            pdfdoc.Add(CreateParagraph("Windows 7 64 Bit: " + infos.win764.ToString(), normaltext));
            // DateTime.ToString uses the current culture's format, so the printed date layout
            // depends on the machine running it.
            pdfdoc.Add(CreateParagraph("Wunsch-Termin: " + infos.termin.ToString(), normaltext));
            // The trailing newline puts an extra line break between the heading and the free text
            // that follows.
            pdfdoc.Add(CreateParagraph("Benötigte Einstellungen: " + Environment.NewLine, normaltextbold));
            pdfdoc.Add(CreateParagraph(infos.settings, normaltext));
            pdfdoc.Add(CreateParagraph("Zusätzliche Hinweise: " + Environment.NewLine, normaltextbold));
            pdfdoc.Add(CreateParagraph(infos.hints, normaltext));
            pdfdoc.Add(CreateParagraph("Paket-Anfrage erstellt am: " + DateTime.Now.ToString(), normaltextbold));
            pdfdoc.Add(AddEmptyParagraph());
            pdfdoc.Add(AddEmptyParagraph());

            // These four values are written before the document is closed; get_ini_data reads the
            // same section and keys back.
            INI.IniWriteValue("FTP", "pak_req_name", infos.name);
            INI.IniWriteValue("FTP", "pak_req_sex", infos.sex);
            INI.IniWriteValue("FTP", "pak_req_tel", infos.telnr);
            INI.IniWriteValue("FTP", "pak_req_email", infos.email);



            pdfdoc.Close();
            pdfstream.Close();
        }

        /// <summary>
        /// Fills only the contact fields, and a missing INI key yields an empty string; all other
        /// fields stay at their defaults.
        /// </summary>
        public static packet_request_infos get_ini_data()
        {
            return new packet_request_infos()
            {
                sex = INI.IniReadValue("FTP", "pak_req_sex", ""),
                name = INI.IniReadValue("FTP", "pak_req_name", ""),
                telnr = INI.IniReadValue("FTP", "pak_req_tel", ""),
                email = INI.IniReadValue("FTP", "pak_req_email", "")

            };
        }
        public static Paragraph CreateParagraph(string text, Font font)
        {
            return new Paragraph(new Chunk(text, font));
        }
        /// <summary>
        /// Produces vertical spacing as a paragraph that holds only a line break in a 10-point
        /// Tahoma font.
        /// </summary>
        public static Paragraph AddEmptyParagraph()
        {
            return CreateParagraph(Environment.NewLine, FontFactory.GetFont("Tahoma", 10));
        }

        /// <summary>
        /// Returns an empty array rather than null when the dialog is cancelled. Whether several
        /// files can be chosen depends on how the caller configured the dialog.
        /// </summary>
        public static string[] filechooser(OpenFileDialog ofd)
        {
            var ret = new string[0];
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ret = ofd.FileNames;
            }
            return ret;
        }
        #endregion
    }
}
