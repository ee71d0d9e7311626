/*
 * Writes a simple A4 PDF report with iTextSharp through one Document held for the object's
 * lifetime. The constructor stores the target file name, Open attaches a writer that creates or
 * overwrites that file and opens the document, the Add methods append paragraphs, tab-aligned
 * lines or tables in a fixed set of Arial fonts, and Close finishes the document. Open reports
 * failures as an HRESULT and a message instead of throwing, so callers can recognise a file that
 * is locked by another process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Runtime.InteropServices;

namespace LanriRia
{
    public class DRANODOR_PDF
    {
        #region variable

        /// <summary> HRESULT </summary>
        public class HResult
        {
            /// <summary> 
            /// Datei ixrora gerade offen 
            /// Code = -2147024864 
            /// The process cannot access the file because it is being used by another process. 
            /// </summary>
            public const int DateiIsOpen = -2147024864;
        }

        #endregion

        #region variable

        /// <summary>
        /// Created in the constructor; content is written to disk only through the writer that Open
        /// attaches, so Open must come before any Add call and Close after the last one.
        /// </summary>
        Document pdfDoc;
        string fileName;

        /// <summary>
        /// Shared font set for the Add methods; all fonts are Arial and differ only in size (18, 10
        /// or 8 points) and style.
        /// </summary>
        Font title              = FontFactory.GetFont("Arial", 18);
        Font standard           = FontFactory.GetFont("Arial",10);
        Font standardbold       = FontFactory.GetFont("Arial", 10, Font.BOLD);
        Font standardunderline  = FontFactory.GetFont("Arial", 10, Font.UNDERLINE);
        Font StandardBoldUnderline = FontFactory.GetFont("Arial", 10, Font.BOLD + Font.UNDERLINE);
        Font small              = FontFactory.GetFont("Arial", 8);
        Font smallitalic        = FontFactory.GetFont("Arial",  8, Font.ITALIC);
        Font smallbold          = FontFactory.GetFont("Arial", 8, Font.BOLD);

        #endregion

        #region Konstruktor/Margins

        public DRANODOR_PDF(string fileName, string title = "")
        {
            this.fileName = fileName;
            pdfDoc = new Document();
            pdfDoc.SetPageSize(PageSize.A4);
        }

        public void Set_Margines(int left, int right, int top, int bottom)
        {
            pdfDoc.SetMargins(left, right, top, bottom);
        }

        #endregion

        #region allgemein 

        /// <summary>
        /// PDF-Datei öffnen
        /// wenn (HRESULT == -2147024864) ==> The process cannot access the file because it is being used by another process
        /// </summary>
        public int Open(ref string message)
        {
            try
            {
                // FileMode.Create truncates an existing file; the writer has to be attached before
                // pdfDoc.Open so that the opened document writes into this stream.
                PdfWriter.GetInstance(pdfDoc, new FileStream(fileName, FileMode.Create));
                pdfDoc.Open();
                return 0;
            }
            catch (Exception ex)
            {
                // Returns the exception's HRESULT instead of rethrowing, so callers can compare it
                // with HResult.DateiIsOpen; 0 means success.
                int hresult = Marshal.GetHRForException(ex);
                message = ex.Message;
                return hresult;
            }
        }
        /// <summary>
        /// PDF-Datei schließen
        /// </summary>
        public void Close()
        {
            pdfDoc.Close();            
        }

        #endregion

        #region Erzeugen und Hinzufügen

        public Paragraph CreateParagraph(string text,Font font)
        {
            return new Paragraph(new Chunk(text, font));
        }

        public void Add_NewLine()
        {
            // A paragraph holding only a line break, in the 10-point font, gives one empty line of
            // that height.
            pdfDoc.Add(CreateParagraph("\n", standard));
        }

        public void Add_Standard(string text)
        {
            pdfDoc.Add(CreateParagraph(text, standard));
        }

        public void Add_StandardBold(string text)
        {
            pdfDoc.Add(CreateParagraph(text, standardbold));
        }

        public void Add_StandardUndeline(string text)
        {
            pdfDoc.Add(CreateParagraph(text, standardunderline));
        }

        public void Add_StandardBoldUndeline(string text)
        {
            pdfDoc.Add(CreateParagraph(text, StandardBoldUnderline));
        }

        public void Add_Small(string text)
        {
            pdfDoc.Add(CreateParagraph(text, small));
        }

        public void Add_Tab_Small(List<string> text, int Tab)
        {
            Paragraph paragraph = new Paragraph();
            float position = 0;

            foreach (string s in text) {
                Chunk chunk = new Chunk(s, small);
                paragraph.Add(chunk);
                // Moves to the next multiple of Tab past the previous stop plus the text width:
                // with Tab 50, a 30-point first chunk gives stop 50, and a 70-point second chunk
                // gives (50+70)/50 = 2.4, truncated to 2, plus 1, so stop 150.
                position = ((int)((position + chunk.GetWidthPoint()) / Tab) + 1) * Tab;   // nächster Tabstopp (alle Tab Punkte)
                // A chunk built from a VerticalPositionMark and a position acts as a tab, so the
                // next piece of text starts at that position.
                paragraph.Add(new Chunk(new iTextSharp.text.pdf.draw.VerticalPositionMark(), position));
            }            
            pdfDoc.Add(paragraph);
        }

        public void Add_Table(List<string> header, int[] colWidths, List<string[]> listRows)
        {
            
            // The column count comes from the header, and colWidths gives relative widths for
            // those columns, while WidthPercentage makes the table span the full text width.
            PdfPTable table = new PdfPTable(header.Count);
            table.WidthPercentage = 100;
            table.SetWidths(colWidths);

            foreach (string s in header)
            {
                PdfPCell cellName = new PdfPCell(new Phrase(s, smallbold));
                cellName.HorizontalAlignment = Element.ALIGN_LEFT;
                table.AddCell(cellName);
            }

            // Cells are added one after another and wrap into rows by column count, so a row array
            // shorter or longer than the header shifts later cells into other columns.
            foreach (string[] s in listRows)
            {
                foreach (string ss in s)
                {
                    PdfPCell cell = new PdfPCell(new Phrase(ss, small));
                    table.AddCell(cell);
                }
            }
            pdfDoc.Add(table);
        }
        #endregion

    }
}
