/*
 * Static helpers for the main window: they rebuild the download grid, let the user pick files to
 * upload or places to save a PDF and a CSV export, read the package table from the local SQLite
 * database, and open a mail with log files attached. The CSV export runs through getPaketCSV: a
 * save dialog, a lock check with IsFileLocked, then getPaketDataTable via getDataTable, and ToCSV
 * writes the table out. The dialog-driven methods pass their exceptions to
 * ExceptionHandler.Error_Handler instead of throwing them to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using SYVOVEL._02GUI;
using SYVOVEL._02GUI.Sub;
using SYVOVEL._03Zusatzklassen;
using SQL_Library;


namespace SYVOVEL
{
    internal static class GUI_Haupt_Code
    {
        // Die Download-Tabelle wird für jeden neuen Download aufgebaut.
        internal static void TabelleDownloadInit(QUATEREX_DGV DGV, int Count)
        {
            // A count of zero or less leaves the grid untouched, old rows and columns included.
            if (Count > 0)
            {
                // Bereinigen der Liste
                DGV.Rows.Clear();
                // Rows are cleared before columns, so afterwards the three columns added below are
                // the only ones in the grid.
                DGV.Columns.Clear();

                // The first column is a checkbox and the only editable one of the three.
                DataGridViewCheckBoxColumn Pakete = new DataGridViewCheckBoxColumn();
                Pakete.Name = "Win_Pos_X";
                Pakete.HeaderText = " ";
                //Spaltenbreite Direkt in Punkten
                Pakete.Width = 20;
                Pakete.ReadOnly = false;
                Pakete.FillWeight = 10;
                DGV.Columns.Add(Pakete);
                DataGridViewImageColumn Software_Icon = new DataGridViewImageColumn();
                Software_Icon.Name = "DL";
                Software_Icon.HeaderText = " ";
                //Spaltenbreite Direkt in Punkten
                Software_Icon.Width = 20;
                Software_Icon.ReadOnly = true;
                // A null NullValue keeps empty image cells blank instead of showing the default
                // missing-image icon.
                Software_Icon.DefaultCellStyle.NullValue = null;
                Software_Icon.ImageLayout = DataGridViewImageCellLayout.Stretch;
                Software_Icon.FillWeight = 10;
                DGV.Columns.Add(Software_Icon);
                // symbol "Paket ixrora gültig - kein Update ausstehend"
                DataGridViewImageColumn Pakete_Status = new DataGridViewImageColumn();
                Pakete_Status.Name = "DB";
                Pakete_Status.HeaderText = " ";
                //Spaltenbreite Direkt in Punkten
                Pakete_Status.Width = 20;
                Pakete_Status.ReadOnly = true;
                Pakete_Status.DefaultCellStyle.NullValue = null;
                Pakete_Status.ImageLayout = DataGridViewImageCellLayout.Stretch;
                Pakete_Status.FillWeight = 10;
                DGV.Columns.Add(Pakete_Status);
                // Adds Count empty rows in one call: a Count of 3 gives three rows, each with an
                // unticked box and two empty image cells.
                DGV.Rows.Add(Count);
            }
        }

        /// <summary>
        /// Download lic-file
        /// </summary>
        public static void dl_lic_file()
        {
            try
            {
                string szImgFilePath = "";
                SaveFileDialog sfdImgFileDialog = new SaveFileDialog();

                sfdImgFileDialog.FileName = "Vereinbarung.pdf";
                sfdImgFileDialog.Filter = "Portable Document Format  | *.pdf";
                // A cancelled dialog ends the method without downloading anything.
                DialogResult drResult = sfdImgFileDialog.ShowDialog();
                if (drResult == DialogResult.OK)
                {
                    szImgFilePath = sfdImgFileDialog.FileName;

                    // Only an IOException is caught at this level; any other exception from the
                    // download reaches the outer handler.
                    try
                    {
                        FTP.Code.downloadFileSingleThread("QUATEREX-PAKETE (lizenzpflichtige Software)/Vereinbarung.pdf", szImgFilePath, null, 72);
                        // The INI flag is written only after the download call has returned
                        // without throwing.
                        ti.settings.INI.IniWriteValue("FTP", "license_dl", "false");
                    }
                    catch (IOException ioe)
                    {
                        ExceptionHandler.Error_Handler(ioe, "");
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionHandler.Error_Handler(err, "");
            }
        }

        /// <summary>
        /// Fragt die hochzuladenden Dateien ab und lädt sie hoch.
        /// </summary>
        internal static void Datei_Upload()
        {
            // The confirmation text begins with a question line and then gets one line per
            // selected file.
            string Datei_Pfade = "Folgende Dateien hochladen?" + Environment.NewLine;
            OpenFileDialog ofd = new OpenFileDialog();
            // Set filter options and filter index.
            ofd.InitialDirectory = @"C:\";
            ofd.Filter = "Alle Dateien (*.*)|*.*";
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                foreach (string datei in ofd.FileNames)
                {
                    Datei_Pfade = Datei_Pfade + datei + Environment.NewLine;
                }
                if (MessageBox.Show(Datei_Pfade, "Datei-Upload Bestätigen", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Uploaded into "home/" under the credentials of the login.
                    FTP.Code.setCreds(ti.settings.username, ti.settings.pw);
                    foreach (string datei in ofd.FileNames)
                    {
                        // Each file keeps only its own name under home/, so C:\a\x.txt is sent to
                        // home/x.txt.
                        FTP.Code.upload_file(datei, "home/" + Path.GetFileName(datei));
                    }
                }
            }

        }

        /// <summary>
        /// Zeigt die Infos an, wenn man auf den Info-Button geht.
        /// </summary>
        internal static void Info_Zeigen()
        {
            GUI_Info GUI_Info_Win = new GUI_Info();
            GUI_Info_Win.StartPosition = FormStartPosition.CenterParent;
            // Shown modally, so this call returns only after the info window has closed.
            GUI_Info_Win.ShowDialog();
        }

        /// <summary>
        /// Extension method that writes a DataTable as comma-separated UTF-8 text and overwrites
        /// any existing file: a header line of column names, then one line per row.
        /// </summary>
        internal static void ToCSV(this DataTable dtDataTable, string strFilePath)
        {
            using (StreamWriter sw = new StreamWriter(strFilePath, false, Encoding.UTF8))
            {

                //headers    
                for (int i = 0; i < dtDataTable.Columns.Count; i++)
                {
                    // Header names are written as they stand, without the cleaning that the cell
                    // values get below.
                    sw.Write(dtDataTable.Columns[i]);
                    // A comma goes between fields only, never after the last one.
                    if (i < dtDataTable.Columns.Count - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
                foreach (DataRow dr in dtDataTable.Rows)
                {
                    for (int i = 0; i < dtDataTable.Columns.Count; i++)
                    {
                        if (!Convert.IsDBNull(dr[i]))
                        {
                            // Line breaks are removed, and commas and semicolons become spaces, so
                            // each value stays one field on one line; "a,b\r\nc" becomes "a bc".
                            string value = dr[i].ToString().Replace("\n", "")
                                .Replace("\r", "")
                                .Replace(",", " ")
                                .Replace(";", " ");

                            sw.Write(value);
                        }
                        else
                        {
                            // A database null is written as the text "kein Wert", so no field is
                            // ever left empty.
                            sw.Write("kein Wert");
                        }

                        if (i < dtDataTable.Columns.Count - 1)
                        {
                            sw.Write(",");
                        }

                    }
                    sw.Write(sw.NewLine);
                }
            }
        }

        internal static DataTable getPaketDataTable()
        {
            // Reads every package row sorted by Softwarename, passing an empty password.
            return getDataTable(ti.settings.FTPDBLocalFilePath, "", "SELECT * FROM Pakete ORDER BY Softwarename");
        }
        internal static DataTable getDataTable(string DB, string PW, string command)
        {
            // A new connection is opened on every call and closed after the fill; the returned
            // table holds a copy of the rows, not a live link to the database.
            SQLiteConnection dbconn_sqlite = SQL_Main.Open(DB, PW);
            SQLiteDataAdapter db_adapter = new SQLiteDataAdapter(command, dbconn_sqlite);
            DataTable dT = new DataTable();
            db_adapter.Fill(dT); // Daten kopieren

            SQL_Main.Close(dbconn_sqlite);

            return dT;
        }

        /// <summary>
        /// Downloads Paket_DB in a CSV-File
        /// </summary>
        internal static void getPaketCSV()
        {
            // Create a new instance of the form.

            IXRORA_msgbox msg = new IXRORA_msgbox();

            try
            {
                // Datei schon in Benutzung?
                bool everythingsok = true;

                string szImgFilePath = "";
                SaveFileDialog sfdImgFileDialog = new SaveFileDialog();

                sfdImgFileDialog.FileName = "Paket_DB_export.csv";
                sfdImgFileDialog.Filter = "Comma-separated values  | *.csv";
                DialogResult drResult = sfdImgFileDialog.ShowDialog();
                if (drResult == DialogResult.OK)
                {
                    szImgFilePath = sfdImgFileDialog.FileName;

                    if (File.Exists(szImgFilePath))
                    {
                        // An existing file that cannot be opened exclusively counts as locked and
                        // stops the export; a file that does not exist yet needs no check.
                        everythingsok = !IsFileLocked(new FileInfo(szImgFilePath));
                    }


                    if (everythingsok)
                    {
                        try
                        {
                
                            // Only an IOException is caught here; other errors, such as a failing
                            // database query, reach the outer catch.
                            ToCSV(getPaketDataTable(), szImgFilePath);
                            msg.Show("CSV-Export Datei:" + szImgFilePath + " erstellt.", "CSV-Export erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        
                        }
                        catch (IOException ioe)
                        {

                            ExceptionHandler.Error_Handler(ioe, "");
                        }
                    }
                    else
                    {
                        msg.Show("Zugriff zur Datei ixrora aktuell nicht möglich!", "Zugriffsfehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            
         }
            catch (Exception err)
            {
                ExceptionHandler.Error_Handler(err, "");
            }
        }

        internal static bool IsFileLocked(FileInfo file)
        {
            try
            {
                // FileShare.None makes the open fail while any other handle is open on the file;
                // exceptions that are not IOException, such as UnauthorizedAccessException, are
                // not caught here and go to the caller.
                using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }

            //file is not locked
            return false;
        }


        internal static void send_Report()
        {
            // The recipient is fixed; the two log files are attached before the mail window opens.
            MAPI mapi_Mail = new MAPI();
            mapi_Mail.AddAttachment(ti.Const.con_log);
            mapi_Mail.AddAttachment(ti.Const.log);
            mapi_Mail.AddRecipientTo("office@support-team.example");

            // The body ends with the runtime exceptions collected so far, appended as they are.
            mapi_Mail.SendMailPopup(
                "QUATEREX-FTP Statusbericht",
                "Guten Tag Support-Team,"+Environment.NewLine+Environment.NewLine+"bitte prüfen Sie den folgenden Bericht."+Environment.NewLine+"Current Runtime-Exceptions:"+Environment.NewLine+ti.data.exception_collector);
        }
    }
}
