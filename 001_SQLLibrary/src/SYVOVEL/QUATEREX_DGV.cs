/*
 * A DataGridView subclass that loads software packages from the SQLite table Pakete into an
 * in-memory list of Paket objects, then shows filtered views of that list as grid rows with status
 * icons. initDataTable opens the database and reads all rows. ListInit_Main converts each row
 * through RowInDS and sorts the list by name. SpaltenKonfigurieren builds the columns and
 * DataGridView_Fill adds the rows. Later views go through Ansicht_Laden, which clears and rebuilds
 * columns and rows from _Daten_Liste using three chained predicates. _Daten_Liste is the shared
 * state: the grid shows copies of its values, while ticks, download flags and the placeholder
 * packages from init_Kunden_Pakete are written back to it, and DataGridView_Fill checks local zip
 * files and DCDB to pick each row's arrows.
 */
using GarlaBex;
using SYVOVEL._03Zusatzklassen;
using SYVOVEL.Properties;
using FluentFTP;
using SQL_Library;
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SQLite;

namespace SYVOVEL
{
    /// <summary>
    /// Rows hold copies of Paket values, so a change to a Paket, such as a tick, shows only after
    /// the next fill.
    /// </summary>
    public class QUATEREX_DGV : IXRORA_DataGridView
    {
        #region Init

        /// <summary>
        /// DataGridView_Fill queries it for the console arrow of every row, so it must be set
        /// before the first fill. initDataTable assigns it from its argument, and DCDB_laden can
        /// create one from the settings.
        /// </summary>
        private DB_QUATEREX DCDB;
        /// <summary>
        /// Used only by init_Kunden_Pakete, to decide which server file names count as packages.
        /// </summary>
        DRANODORFile dksfile = new DRANODORFile();

        /// <summary>
        /// Names and order of the text columns that follow the three icon columns chkbox, DL and
        /// DB, so IDX lands at cell index 3 and Hinweise at 26. DataGridView_Fill passes its
        /// Rows.Add values in this same order and getFtpPaket reads cells by these positions, so
        /// adding, removing or moving an entry means changing all three places.
        /// </summary>
        private string[] struct_FTP_props =
        {
            "IDX",
             "Softwarename",
             "Softwareversion",
             "Version",
             "Kategorie",
             "Lizenztyp",
             "Zipdatei",
             "ID",
             "Aktivität",
             "Hersteller",
             "Unterkategorie",
             "Win10_32Bit",
             "Win10_64Bit",
             "Win7_32Bit",
             "Win7_64Bit",
             "Win8_32Bit",
             "Win8_64Bit",
             "WinXP",
             "Freie Pakete",
             "Pfad FTP",
             "Dateigröße",
             "Pfad Icon",
             "Beschreibung",
             "Hinweise",
        };
        /// <summary>
        /// Columns hidden after every SpaltenKonfigurieren call. Each name must also appear in
        /// struct_FTP_props, because a missing name makes Columns[...] return null and the Visible
        /// assignment throw.
        /// </summary>
        private string[] hidden_FTP_props =
        {
             "IDX",
             "Version",
             "Lizenztyp",
             "ID",
             "Aktivität",
             "Unterkategorie",
             "Win10_32Bit",
             "Win10_64Bit",
             "WinXP",
             "Win7_32Bit",
             "Win7_64Bit",
             "Win8_32Bit",
             "Win8_64Bit",
             "Freie Pakete",
             "Pfad FTP",
             "Pfad Icon",
             "Beschreibung",
             "Zipdatei",
             "Hinweise",
        };

        /// <summary>
        /// Both flags feed the flat-checkbox rule in DataGridView_Fill. _freiePakete is copied from
        /// freiePakete in initDataTable, and _lizenzPakete is set from outside.
        /// </summary>
        public bool _freiePakete;
        public bool _lizenzPakete;
        /// <summary>
        /// Full package list built by ListInit_Main; every filter, search and flag setter works on
        /// it, and the grid only shows subsets of it. It is null until ListInit_Main has run.
        /// </summary>
        private List<Paket> _Daten_Liste;
        /// <summary>
        /// Widths of all columns, recorded at the end of initDataTable; each call appends another
        /// set instead of replacing the old one.
        /// </summary>
        private List<int> SpaltenBreite = new List<int>();


        /// <summary>
        /// An auto-property with its own storage, not linked to _Daten_Liste, which the methods
        /// here use.
        /// </summary>
        public List<Paket> Daten_Liste { get; set; }

        public bool freiePakete { get; set; }

        #endregion

        #region DB-Verwaltung

        /// <summary>
        /// Kept after initDataTable so closeDB can close it again.
        /// </summary>
        private SQLiteConnection connection;

        /// <summary>
        /// Loads the whole Pakete table ordered by Softwarename and builds the first grid view.
        /// Returns false if any step throws, after passing the exception to ExceptionHandler;
        /// initialisiert then stays unchanged.
        /// </summary>
        public bool initDataTable(string DB, string PW,DB_QUATEREX _DCDB)
        {

            bool returnValue = true;

            try
            {
                //2. SQL-Abfrage:
                connection = SQL_Main.Open(DB, PW);

                SQLiteDataAdapter adap = new SQLiteDataAdapter("SELECT * FROM Pakete ORDER BY Softwarename", connection);
                DataTable dtPaket = new DataTable();
                // The connection is closed right after Fill because everything later works on
                // dtPaket and the Paket list, not on the database.
                adap.Fill(dtPaket);

                //3.1 Datenbank schließen
                SQL_Main.Close(connection);

                // _freiePakete takes the property value at this moment, so freiePakete must be set
                // before this call; later changes have no effect until initDataTable runs again.
                _freiePakete = freiePakete;

                //4. Initialize Datagridview
                SpaltenKonfigurieren("");

                // DCDB must be assigned before the DataGridView_Fill call below, which queries it
                // for every row.
                DCDB = _DCDB;

                //5. Load DGV
                DataGridView_Fill(this.ListInit_Main(dtPaket));

                initialisiert = true;

                // Widths are read after the rows are added, so they reflect the sizing the fill
                // left behind.
                foreach(DataGridViewColumn dgvCol in this.Columns)
                {
                    SpaltenBreite.Add(dgvCol.Width);
                }

                Console.WriteLine("Datenbank geladen");

            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex);
                returnValue = false;

            }

            return returnValue;
        }
        /// <summary>
        /// Closes the connection kept by initDataTable. An exception is passed to ExceptionHandler
        /// instead of reaching the caller.
        /// </summary>
        public void closeDB()
        {
            try
            {
                if (connection != null)
                {
                    connection.Close();
                }
                SQL_Main.Close(connection);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex);
            }
        }

        #endregion

        /// <summary>
        /// Progress callback carrying the current item and the total count. ListInit_Main and
        /// DataGridView_Fill raise DB_Item_Loaded without a null check, so a handler must be
        /// attached before either runs.
        /// </summary>
        public delegate void EventDelegate(int current, int count);
        public event EventDelegate DB_Item_Loaded;

        /// <summary>
        /// Carries status texts from DataGridView_Fill. It is also raised without a null check, so
        /// it needs a subscriber.
        /// </summary>
        public delegate void EventDelegate2(string text);
        public event EventDelegate2 DB_Event;

        /// <summary>
        /// Set to true only after initDataTable has finished without an exception.
        /// </summary>
        public bool initialisiert = false;

        /// <summary>
        /// Null-checked way to raise DB_Item_Loaded; the methods in this class call the event
        /// directly instead.
        /// </summary>
        public void OnDB_Item_Loaded(int current, int count)
        {

            if (this.DB_Item_Loaded != null)
                this.DB_Item_Loaded(current, count);
        }

        /// <summary>
        /// Rebuilds _Daten_Liste from the table rows, sorts it by Softwarename through ComparePaket
        /// and returns that same list instance. Progress uses zero-based indexes: for 3 rows the
        /// calls are (0,3), (1,3), (2,3), whereas DataGridView_Fill counts from 1.
        /// </summary>
        public List<Paket> ListInit_Main(DataTable _dtPaket)
        {
            _Daten_Liste = new List<Paket>();

            int Anzahl = _dtPaket.Rows.Count;

            for (int i = 0; i < Anzahl; i++)
            {


                // The Paket created here is replaced at once by the one RowInDS returns.
                var newPaket = new Paket();
                newPaket = RowInDS(_dtPaket.Rows[i]);
                _Daten_Liste.Add(newPaket);
                DB_Item_Loaded(i, Anzahl);

            }

            ListInit_Sort(_Daten_Liste);
            return _Daten_Liste;
        }

        /// <summary>
        /// Appends the full column set in a fixed order: chkbox, DL, DB, the 24 text columns from
        /// struct_FTP_props, then DLint and DBint. That makes 29 columns, matching the 29 values
        /// DataGridView_Fill passes to Rows.Add. Existing columns are not removed, so callers clear
        /// Columns first, as Ansicht_Laden does. Kategorie only changes visibility: "4" shows
        /// Zipdatei and hides name, maker, version and category, "5" shows Zipdatei, and any other
        /// value keeps the defaults.
        /// </summary>
        public void SpaltenKonfigurieren(string Kategorie)
        {
            // Width in pixels of the checkbox column and the two icon columns.
            const int PictureSpaltenSize = 20;

            DataGridViewColumn colAuswahl = new DataGridViewCheckBoxColumn();
            colAuswahl.Name = "chkbox";
            colAuswahl.HeaderText = "A";
            colAuswahl.ToolTipText = "Auswahl";
            colAuswahl.SortMode = DataGridViewColumnSortMode.Automatic;
            colAuswahl.Width = PictureSpaltenSize;
            // Read-only, so the grid's own cell editing does not change the tick; the value shown
            // comes from Paket.angehackt when the row is added.
            colAuswahl.ReadOnly = true;
            colAuswahl.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colAuswahl.DefaultCellStyle.NullValue = null;
            Columns.Add(colAuswahl);

            DataGridViewImageColumn colDownloadStatus = new DataGridViewImageColumn();
            colDownloadStatus.Name = "DL";
            colDownloadStatus.HeaderText = "D";
            colDownloadStatus.SortMode = DataGridViewColumnSortMode.Automatic;
            colDownloadStatus.ToolTipText = "Status Download";
            colDownloadStatus.Width = PictureSpaltenSize;
            colDownloadStatus.ReadOnly = true;
            colDownloadStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colDownloadStatus.DefaultCellStyle.NullValue = null;
            Columns.Add(colDownloadStatus);

            DataGridViewImageColumn colDBStatus = new DataGridViewImageColumn();
            colDBStatus.Name = "DB";
            colDBStatus.HeaderText = "K";
            colDBStatus.SortMode = DataGridViewColumnSortMode.Automatic;
            colDBStatus.Width = PictureSpaltenSize;
            colDBStatus.ToolTipText = "Status Konsole";
            colDBStatus.ReadOnly = true;
            colDBStatus.DefaultCellStyle.NullValue = null;
            colDBStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(colDBStatus);

            // FTP Spalten
            foreach (string FTP in struct_FTP_props)
            {
                DataGridViewColumn colText = new DataGridViewTextBoxColumn();
                colText.Name = FTP;
                colText.HeaderText = FTP;
                colText.ReadOnly = true;
                colText.ToolTipText = FTP;
                // AllCells sizing makes each text column as wide as its widest cell;
                // DataGridView_Fill later switches Beschreibung to None.
                colText.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                
                Columns.Add(colText);
            }

            // verstecke Spalten
            foreach (string FTP_hidden in hidden_FTP_props)
            {
                Columns[FTP_hidden].Visible = false;
            }

            // Kategorie uses the same codes as Kategorie1 in Ansicht_Laden.
            if (Kategorie == "4")
            {
                Columns["Zipdatei"].Visible = true;
                Columns["Softwarename"].Visible = false;
                Columns["Hersteller"].Visible = false;
                Columns["Softwareversion"].Visible = false;
                Columns["Kategorie"].Visible = false;
            } else if (Kategorie == "5")
            {
                Columns["Zipdatei"].Visible = true;
            }

            //BUGFIX: Wenn letzte Spalte so breit ixrora das sie nicht mehr scrollbar ixrora, wird sie unsichtbar: 
            DataGridViewColumn colDLint = new DataGridViewTextBoxColumn();
            // DLint and DBint store the integer download and console states that belong to the
            // arrows in DL and DB. They are hidden and 5 px wide (the default MinimumWidth, below which Mono throws), and are the last two values
            // passed to Rows.Add.
            colDLint.Name = "DLint";
            colDLint.HeaderText = "DLint";
            colDLint.SortMode = DataGridViewColumnSortMode.Automatic;
            colDLint.Width = 5;
            colDLint.ReadOnly = true;
            colDLint.Visible = false;
            Columns.Add(colDLint);
            DataGridViewColumn colDBint = new DataGridViewTextBoxColumn();
            colDBint.Name = "DBint";
            colDBint.HeaderText = "DBint";
            colDBint.SortMode = DataGridViewColumnSortMode.Automatic;
            colDBint.Width = 5;
            colDBint.ReadOnly = true;
            colDBint.Visible = false;
            Columns.Add(colDBint);
            //Ende Bugfix letzte Spalte unsichtbar
        }

        /// <summary>
        /// Sets the tick on the first package whose IDX equals the parsed value; the grid itself is
        /// not updated here. int.Parse throws on non-numeric text, and an IDX with no package makes
        /// Find return null, so the assignment throws.
        /// </summary>
        public void Set_Paket_Angehackt(bool haken, string IDX)
        {
            _Daten_Liste.Find(p => p._Paket.IDX == int.Parse(IDX)).angehackt = haken;
        }

        /// <summary>
        /// Shows the packages whose Softwarename contains the text, ignoring case; an empty string
        /// matches every package. Rows already in the grid are not cleared here, and
        /// DataGridView_Fill only adds rows.
        /// </summary>
        public void PaketSuche(string Paketnameteil)
        {
            try
            {
                Predicate<Paket> GefundeneElemente = delegate (Paket F) { return (F._Paket.Softwarename.IndexOf(Paketnameteil, StringComparison.OrdinalIgnoreCase) >= 0); };
                List<Paket> result_list = _Daten_Liste.FindAll(GefundeneElemente);
                DataGridView_Fill(result_list);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "Fehler bei der Paketsuche.");
            }
        }

        /// <summary>
        /// With an set to true, hides the descriptive columns and shows Zipdatei; false reverses
        /// that. Passing false also shows columns that hidden_FTP_props hides by default, such as
        /// IDX and Version. Pfad FTP, Dateigröße and Hinweise are left as they are.
        /// </summary>
        public void KundenModus(bool an)
        {
            
            Columns["IDX"].Visible = !an;
            Columns["Softwarename"].Visible = !an;
            Columns["Softwareversion"].Visible = !an;
            Columns["Version"].Visible = !an;
            Columns["Kategorie"].Visible = !an;
            Columns["Lizenztyp"].Visible = !an;
            Columns["ID"].Visible = !an;
            Columns["Aktivität"].Visible = !an;
            Columns["Hersteller"].Visible = !an;
            Columns["Unterkategorie"].Visible = !an;
            Columns["Win10_32Bit"].Visible = !an;
            Columns["Win10_64Bit"].Visible = !an;
            Columns["WinXP"].Visible = !an;
            Columns["Win7_32Bit"].Visible = !an;
            Columns["Win7_64Bit"].Visible = !an;
            Columns["Win8_32Bit"].Visible = !an;
            Columns["Win8_64Bit"].Visible = !an;
            Columns["Freie Pakete"].Visible = !an;
            Columns["Beschreibung"].Visible = !an;
            Columns["Pfad Icon"].Visible = !an;

            Columns["Zipdatei"].Visible = an;
            Columns["Zipdatei"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        /// <summary>
        /// Adds one placeholder Paket for each server file that DRANODORFile recognises. Null or empty
        /// input adds nothing.
        /// </summary>
        public void init_Kunden_Pakete(FtpListItem[] dateien)
        {
            if (dateien != null && dateien.Length != 0)
            {
                int counter = 1;
                foreach (FtpListItem datei in dateien)
                {
                    if (dksfile.isQUATEREX_Paket(datei.Name))
                    {
                        Paket temp = new Paket();

                        // Negative IDX values -1, -2, … keep placeholders apart from database
                        // packages: Ansicht_Laden selects them with IDX <= 0 in category 4 and
                        // drops them with IDX > 0 in categories 0 and 6. counter advances only for
                        // recognised files, so three recognised names among five files get -1, -2
                        // and -3.
                        temp._Paket.IDX = counter * -1;
                        temp._Paket.Softwarename = "";
                        temp._Paket.Softwareversion = "";
                        temp._Paket.Version = "";
                        temp._Paket.Kategorie = "";
                        temp._Paket.Lizenztyp = "";
                        temp._Paket.Zipdatei = datei.Name;
                        temp._Paket.ID = "";
                        temp._Paket.Aktivität = "";
                        temp._Paket.Hersteller = "";
                        temp._Paket.Unterkategorie = "";
                        temp._Paket.Win10_32Bit = "";
                        temp._Paket.Win10_64Bit = "";
                        temp._Paket.Win7_32Bit = "";
                        temp._Paket.Win7_64Bit = "";
                        temp._Paket.Win8_32Bit = "";
                        temp._Paket.Win8_64Bit = "";
                        temp._Paket.WinXP = "";
                        temp._Paket.FreiePakete = false;
                        // The placeholder's FTP path is the file name under home/.
                        temp._Paket.PfadFTP = "home/" + datei.Name;
                        temp._Paket.GroesseZip = datei.Size;
                        temp._Paket.PfadIcon = "";
                        temp._Paket.Beschreibung = "";
                        temp._Paket.Hinweise = "";

                        // _Daten_Liste must already exist, so ListInit_Main has to run first. A
                        // second call adds the same files again with the same negative IDX values.
                        _Daten_Liste.Add(temp);

                        counter++;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from _Daten_Liste by chaining three filters. The first picks a main
        /// category from Kategorie1 and the second a subcategory from Kategorie2. The third is a
        /// case-insensitive substring search on the field named by SuchEigenschaft. Returns false
        /// if anything throws. The columns are recreated through SpaltenKonfigurieren(Kategorie1),
        /// so the visibility for that category is applied on every call.
        /// </summary>
        public bool Ansicht_Laden(string Kategorie1, string Kategorie2, string SuchBegriff, string SuchEigenschaft)
        {
            bool returnValue = true;
            // Columns are removed because SpaltenKonfigurieren adds them all again. The grid stays
            // disabled until DataGridView_Fill, or an empty result, re-enables it.
            this.Columns.Clear();
            this.Rows.Clear();
            this.Enabled = false;
            // Set to false by categories 3, 4 and 5, which then ignore Kategorie2 and let every
            // package with a non-zero IDX through the subcategory step.
            bool KeineFilterungUnterKategorien = true;

            try
            {
                Predicate<Paket> FindHauptKategorieZahlen;
                // Codes 0 and 6 take database packages (IDX > 0). Code 1 takes free packages, 2
                // everything not Kostenpflichtig and 3 only Kostenpflichtig. Code 4 takes the
                // server-file placeholders (IDX <= 0) and 5 the packages ticked or downloaded. Any
                // other code keeps only IDX 1.
                switch (Kategorie1)
                {
                    case "0":
                        //Kategorie 1 Quelle
                        FindHauptKategorieZahlen = delegate (Paket F) { return (F._Paket.IDX > 0); };
                        break;

                    case "2":
                        //Kategorie 1 Quelle
                        FindHauptKategorieZahlen = delegate (Paket F) { return (F._Paket.Lizenztyp != "Kostenpflichtig"); };
                        break;

                    case "1":
                        //Kategorie 1 Quelle
                        FindHauptKategorieZahlen = delegate (Paket F) { return (F._Paket.FreiePakete); };
                        break;

                    case "3":
                        //Kategorie 1 Quelle
                        KeineFilterungUnterKategorien = false;
                        FindHauptKategorieZahlen = delegate (Paket F) {return (F._Paket.Lizenztyp == "Kostenpflichtig"); };
                        break;

                    case "5":
                        //Kategorie 1 Quelle
                        KeineFilterungUnterKategorien = false;
                        FindHauptKategorieZahlen = delegate (Paket F) {return (F.angehackt || F.runtergeladen); };
                        break;

                    case "4":
                        //Kategorie 1 Quelle
                        KeineFilterungUnterKategorien = false;
                        FindHauptKategorieZahlen = delegate (Paket F) { return (F._Paket.IDX <= 0); };
                        break;
                      
                    case "6":
                        //Kategorie 1 Quelle
                        FindHauptKategorieZahlen = delegate (Paket F) { return (F._Paket.IDX > 0); };                    
                        break;

                    default:
                        //Kategorie 1 Quelle
                        FindHauptKategorieZahlen = delegate (Paket F) { return (F._Paket.IDX == 1); };
                        break;
                }
                    //Suche in Kategorie 2
                    Predicate<Paket> FindUnterKategorie;

                // Subcategory codes: 0 takes all packages with IDX > 0, 1 Softwarepaket, 2
                // Sigupdate and 3 Konfigurationspaket. Any other code keeps only packages with IDX
                // 0.
                if (KeineFilterungUnterKategorien)
                    switch (Kategorie2)
                    {

                        case "0":
                            FindUnterKategorie = delegate (Paket F) { return (F._Paket.IDX > 0); };
                            break;

                        case "3":
                            FindUnterKategorie = delegate (Paket F) { return (F._Paket.Kategorie == "Konfigurationspaket"); };

                            break;

                        case "1":
                            FindUnterKategorie = delegate (Paket F) { return (F._Paket.Kategorie == "Softwarepaket"); };
                            break;

                        case "2":
                            FindUnterKategorie = delegate (Paket F) { return (F._Paket.Kategorie == "Sigupdate"); };

                            break;

                        default:
                            FindUnterKategorie = delegate (Paket F) { return (F._Paket.IDX == 0); };
                            break;
                    }
                else
                {
                    FindUnterKategorie = delegate (Paket F) { return (F._Paket.IDX != 0); };
                }
                Predicate<Paket> FindSuche;
                // A null or empty SuchBegriff turns the search off; an unknown SuchEigenschaft
                // searches Softwarename.
                if (SuchBegriff != "" && SuchBegriff != null)
                {
                    switch (SuchEigenschaft)
                    {
                        case "Softwarename":
                            FindSuche = delegate (Paket F) { return (F._Paket.Softwarename.IndexOf(SuchBegriff, StringComparison.OrdinalIgnoreCase) >= 0); };
                            break;

                        case "Softwareversion":
                            FindSuche = delegate (Paket F) { return (F._Paket.Softwareversion.IndexOf(SuchBegriff, StringComparison.OrdinalIgnoreCase) >= 0); };
                            break;

                        case "Hersteller":
                            FindSuche = delegate (Paket F) { return (F._Paket.Hersteller.IndexOf(SuchBegriff, StringComparison.OrdinalIgnoreCase) >= 0); };
                            break;

                        case "Beschreibung":
                            FindSuche = delegate (Paket F) { return (F._Paket.Beschreibung.IndexOf(SuchBegriff, StringComparison.OrdinalIgnoreCase) >= 0); };
                            break;

                        // The label Hinweistext maps to the Hinweise field, and "Zip-Datei Name"
                        // maps to Zipdatei.
                        case "Hinweistext":
                            FindSuche = delegate (Paket F) { return (F._Paket.Hinweise.IndexOf(SuchBegriff, StringComparison.OrdinalIgnoreCase) >= 0); };
                            break;

                        case "Zip-Datei Name":
                            FindSuche = delegate (Paket F) { return (F._Paket.Zipdatei.IndexOf(SuchBegriff, StringComparison.OrdinalIgnoreCase) >= 0); };
                            break;

                        default:
                            FindSuche = delegate (Paket F) { return (F._Paket.Softwarename.IndexOf(SuchBegriff, StringComparison.OrdinalIgnoreCase) >= 0); };
                            break;
                    }
                }
                else
                {
                    FindSuche = delegate (Paket F) { return (F._Paket.IDX != 0); };
                }

                List<Paket> result = _Daten_Liste.FindAll(FindHauptKategorieZahlen);

                // For category 6 the list is cut before the other filters run: sorted by IDX
                // descending and limited to 30. With 45 matches the 30 highest IDX values remain,
                // and the subcategory and search filters may shrink that further; with 12 matches
                // all 12 remain. Math.Min keeps GetRange within the list.
                if (Kategorie1 == "6")
                {
                    result = result.OrderByDescending(o => o._Paket.IDX).ToList();
                    result = result.GetRange(0, Math.Min(30, result.Count)); 
                }
               

                List<Paket> result2 = result.FindAll(FindUnterKategorie);
                List<Paket> result3 = result2.FindAll(FindSuche);

                // Columns are rebuilt only after filtering and before the fill, since Rows.Add
                // needs the full column set.
                SpaltenKonfigurieren(Kategorie1);

                // With no match the grid stays empty, and Enabled is restored here because
                // DataGridView_Fill, which normally does that, is skipped.
                if (result3.Count >= 1)
                {
                    DataGridView_Fill(result3);
                }
                else
                {
                    this.Enabled = true;
                }

                //Sichtbarkeit der Spalte "Zip-Datei Name"
                if (Kategorie1 == "4")
                {
                    // Category 4 lets Zipdatei size to its content; all other categories fix its
                    // width.
                    Columns["Zipdatei"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                else
                {
                    Columns["Zipdatei"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "Fehler beim Laden der Paketansicht!");
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the DL icon of every shown row whose Zipdatei equals the file-name part of Paket,
        /// so a full path and a bare name both match. Only the image changes; DLint keeps the value
        /// from the fill. Pfeil uses the codes of getDateiPfeil.
        /// </summary>
        public void updateDateiPfeil(string Paket, int Pfeil)
        {
            foreach (DataGridViewRow Paketzeile in this.Rows)
            {
                if (Paketzeile.Cells["Zipdatei"].Value.ToString() == Path.GetFileName(Paket))
                {
                    Paketzeile.Cells["DL"].Value = getDateiPfeil(Pfeil);
                }
            }
        }

        /// <summary>
        /// Same matching as updateDateiPfeil, but the image goes into the DB column.
        /// </summary>
        public void updateDatenbankPfeil(string Paket, int Pfeil)
        {
            foreach (DataGridViewRow Paketzeile in this.Rows)
            {
                if (Paketzeile.Cells["Zipdatei"].Value.ToString() == Path.GetFileName(Paket))
                {
                    Paketzeile.Cells["DB"].Value = getDateiPfeil(Pfeil);
                }
            }
        }
        /// <summary>
        /// Appends one row per package in the column order set by SpaltenKonfigurieren, then sorts
        /// the grid by the column and direction from the INI file and re-enables it. The download
        /// arrow comes from comparing the package's zip name with every *.zip in the download
        /// folder, and the console arrow comes from DCDB. If an exception occurs it goes to
        /// ExceptionHandler, and the grid is not re-enabled here.
        /// </summary>
        public void DataGridView_Fill(List<Paket> ZuImportierendePaketListe)
        {
            try
            {
                Bitmap downloadPfeil = null;
                Bitmap DBPfeil = null;
                int DL_Original = -1;
                string[] files = null;
                string dlPath = ti.settings.dlPath;

                // If the download folder does not exist, files stays null and the same check
                // inside the loop skips the comparison, so no package gets a download arrow.
                if (Directory.Exists(dlPath))
                {
                    files = Directory.GetFiles(dlPath, "*.zip", SearchOption.TopDirectoryOnly);

                }

                //Füge die einzelnen Pakete als Zeilen, in die Tabelle hinzu 
                int counter = 0;
                foreach (Paket p in ZuImportierendePaketListe)
                {
                    counter++; 
                    downloadPfeil = null;
                    int pfeil = -1;
                    

                    if (Directory.Exists(dlPath))
                    {
                        // Every local file is compared and a later match overwrites an earlier
                        // one. When both an exact file (0) and an older one (1) exist, the order
                        // returned by GetFiles decides which arrow is shown.
                        foreach (string element in files)
                        {
                            int dateiVergleich = checkPaketDateiVersion(p._Paket.Zipdatei, Path.GetFileName(element));
                            if (dateiVergleich == 1 || dateiVergleich == 0)
                            {
                                downloadPfeil = getDateiPfeil(dateiVergleich);
                                pfeil = dateiVergleich;
                            }
                        }
                    }
                    #region DB Pfeilchen
                    // Packages with Kategorie Kundenspezifisch are checked by zip name, all others
                    // by ID and Version. DL_Original is the integer written to DBint next to the
                    // icon: 0 current, 1 older, -1 absent.
                    if (p._Paket.Kategorie == "Kundenspezifisch")
                    {
                        switch (DCDB.Paket_Check_ZipDatei(p._Paket.Zipdatei, false))
                        {
                            // Datei vorhanden und die passende Zip zur xml
                            case 0:
                                DBPfeil = Properties.Resources.db_pfeil_fertig;
                                DL_Original = 0;
                                break;

                            // Datei vorhanden aber keine passende xml dazu
                            case 1:
                                DBPfeil = null;
                                DL_Original = -1;
                                break;

                        }
                    }
                    else
                    {
                        switch (DCDB.Paket_Check_ID(p._Paket.ID, p._Paket.Version))
                        {
                            // Datei vorhanden und Version identisch
                            case 0:
                                DBPfeil = Properties.Resources.db_pfeil_fertig;
                                DL_Original = 0;
                                break;

                            // Datei vorhanden aber ältere Version
                            case 1:
                                DBPfeil = Properties.Resources.db_pfeil_alt;
                                DL_Original = 1;
                                break;

                            // Datei nicht auf dem Server
                            case -1:
                                DBPfeil = null;
                                DL_Original = -1;
                                break;
                        }
                    }
                    #endregion

                    // 29 values in column order: the three icon columns, the 24 fields of
                    // struct_FTP_props, then pfeil for DLint and DL_Original for DBint.
                    this.Rows.Add
                        (
                            p.angehackt,
                            downloadPfeil,
                            DBPfeil,
                            //Lange Text Spaltennamen
                            p._Paket.IDX,
                            p._Paket.Softwarename,
                            p._Paket.Softwareversion,
                            p._Paket.Version,
                            p._Paket.Kategorie,
                            p._Paket.Lizenztyp,
                            p._Paket.Zipdatei,
                            p._Paket.ID,
                            p._Paket.Aktivität,
                            p._Paket.Hersteller,
                            p._Paket.Unterkategorie,
                            p._Paket.Win10_32Bit,
                            p._Paket.Win10_64Bit,
                            p._Paket.Win7_32Bit,
                            p._Paket.Win7_64Bit,
                            p._Paket.Win8_32Bit,
                            p._Paket.Win8_64Bit,
                            p._Paket.WinXP,
                            p._Paket.FreiePakete,
                            p._Paket.PfadFTP,
                            p._Paket.GroesseZip,
                            p._Paket.PfadIcon,
                            p._Paket.Beschreibung,
                            p._Paket.Hinweise,
                            pfeil,
                            DL_Original
                        );

                    // Ticked packages get a light gray row background.
                    if (p.angehackt)
                    {
                        this.Rows[this.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGray;
                    }

                    // && binds tighter than ||, so the checkbox is drawn flat in three cases. The
                    // first is a package that is not free while _freiePakete is off. The second is
                    // an exact zip already downloaded (pfeil 0), and the third a Kostenpflichtig
                    // package while _lizenzPakete is off. Only the look changes; the cell is
                    // read-only either way.
                    if (!p._Paket.FreiePakete && !_freiePakete || (pfeil == 0 || (p._Paket.Lizenztyp == "Kostenpflichtig") && !_lizenzPakete))
                    {
                        DataGridViewCheckBoxCell checkbox = (DataGridViewCheckBoxCell)this.Rows[this.Rows.Count - 1].Cells["chkbox"];
                        checkbox.FlatStyle = FlatStyle.Flat;
                    }
                    // counter runs from 1 up to the list count.
                    DB_Item_Loaded(counter, ZuImportierendePaketListe.Count);
                }

                //readonly setzen
                base.ReadOnly = true;

                //Spaltengröße zurücksetzen, um Anzeigebugs zu minimieren bei langen Spalteninhalten (Beschreibung) 
                DB_Event("Aufgabe 2/3: Spaltengrößen anpassen...");
                this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                Columns["Beschreibung"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                ListSortDirection direction;

                // Any SortierRichtung value other than "aufsteigend", which is also the default,
                // sorts descending.
                if (ti.settings.INI.IniReadValue("FTP", "SortierRichtung", "aufsteigend") == "aufsteigend")
                {
                    direction = ListSortDirection.Ascending;
                } else
                {
                    direction = ListSortDirection.Descending;
                }
                // SortierWert must be a column Name such as Softwarename. A name not in the grid
                // makes Columns[...] return null, and the fill then ends in the catch block with
                // the grid still disabled.
                int sortierSpalte = Columns[ti.settings.INI.IniReadValue("FTP", "SortierWert", "Softwarename")].Index;

                DB_Event("Aufgabe 3/3: Liste wird sortiert...");
                this.Sort(Columns[sortierSpalte], direction);

                this.Enabled = true;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "Fehler in Methode Datagridview_fill");
            }
        
        }
  
        /// <summary>
        /// Clears every tick in _Daten_Liste; rows already shown keep their checkbox value until
        /// the next fill.
        /// </summary>
        public void clear_angehakte()
        {
            foreach (Paket p in _Daten_Liste)
            {
                p.angehackt = false;
            }
        }

        /// <summary>
        /// Maps an arrow code to an icon: 0 current, 1 older version, 3 error. Code 2 and any other
        /// value give null, which the icon columns show as empty because their NullValue is null.
        /// </summary>
        public Bitmap getDateiPfeil(int pfeil)
        {
            Bitmap myPfeil = null;
            switch (pfeil)
            {
                case 0:
                    myPfeil = Properties.Resources.download_pfeil_fertig;
                    break;

                case 1:
                    myPfeil = Properties.Resources.download_pfeil_alt;
                    break;

                case 2:
                    myPfeil = null;
                    break;

                case 3:
                    myPfeil = Properties.Resources.download_pfeil_err;
                    break;
            }

            return myPfeil;
        }

        /// <summary>
        /// Returns 0 for identical names, 1 when Left(Length - 6) gives the same result for both
        /// names, and -1 otherwise. DataGridView_Fill shows arrows for 0 and 1 and ignores -1.
        /// </summary>
        public int checkPaketDateiVersion(string PaketDatei, string PaketDateiDB)
        {
            if (PaketDatei == PaketDateiDB)
            {
                return 0;
            }
            else if (PaketDatei.Left(PaketDatei.Length - 6) == PaketDateiDB.Left(PaketDateiDB.Length - 6))
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Scans the whole list and returns the last package with this IDX, or null;
        /// getFtpPaketbyIDX below returns the first one instead.
        /// </summary>
        public Paket getFTPPaketbyIDX(int IDX)
        {
            Paket result = null;

            foreach (Paket p in _Daten_Liste)
            {
                if (p._Paket.IDX == IDX)
                {
                    result = p;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first package with this IDX, or null if there is none.
        /// </summary>
        public Paket getFtpPaketbyIDX(int IDX)
        {
            return _Daten_Liste.Find(p => p._Paket.IDX == IDX);
        }


        /// <summary>
        /// Builds a new Paket from the grid row at this index, reading cells 3 to 26 by position as
        /// laid out by struct_FTP_props. The index refers to the rows currently shown, after
        /// filtering and sorting, not to _Daten_Liste. angehackt and runtergeladen are not read
        /// from the row.
        /// </summary>
        public Paket getFtpPaket(int DGV_Row_Index)
        {

            Paket fillPaket = new Paket();

            fillPaket._Paket.IDX = Convert.ToInt32(this.Rows[DGV_Row_Index].Cells[3].Value);
            fillPaket._Paket.Softwarename = this.Rows[DGV_Row_Index].Cells[4].Value.ToString();
            fillPaket._Paket.Softwareversion = this.Rows[DGV_Row_Index].Cells[5].Value.ToString();
            fillPaket._Paket.Version = this.Rows[DGV_Row_Index].Cells[6].Value.ToString();
            fillPaket._Paket.Kategorie = this.Rows[DGV_Row_Index].Cells[7].Value.ToString();
            fillPaket._Paket.Lizenztyp = this.Rows[DGV_Row_Index].Cells[8].Value.ToString();
            fillPaket._Paket.Zipdatei = this.Rows[DGV_Row_Index].Cells[9].Value.ToString();
            fillPaket._Paket.ID = this.Rows[DGV_Row_Index].Cells[10].Value.ToString();
            fillPaket._Paket.Aktivität = this.Rows[DGV_Row_Index].Cells[11].Value.ToString();
            fillPaket._Paket.Hersteller = this.Rows[DGV_Row_Index].Cells[12].Value.ToString();
            fillPaket._Paket.Unterkategorie = this.Rows[DGV_Row_Index].Cells[13].Value.ToString();
            fillPaket._Paket.Win10_32Bit = this.Rows[DGV_Row_Index].Cells[14].Value.ToString();
            fillPaket._Paket.Win10_64Bit = this.Rows[DGV_Row_Index].Cells[15].Value.ToString();
            fillPaket._Paket.Win7_32Bit = this.Rows[DGV_Row_Index].Cells[16].Value.ToString();
            fillPaket._Paket.Win7_64Bit = this.Rows[DGV_Row_Index].Cells[17].Value.ToString();
            fillPaket._Paket.Win8_32Bit = this.Rows[DGV_Row_Index].Cells[18].Value.ToString();
            fillPaket._Paket.Win8_64Bit = this.Rows[DGV_Row_Index].Cells[19].Value.ToString();
            fillPaket._Paket.WinXP = this.Rows[DGV_Row_Index].Cells[20].Value.ToString();
            fillPaket._Paket.FreiePakete = Convert.ToBoolean(this.Rows[DGV_Row_Index].Cells[21].Value);
            fillPaket._Paket.PfadFTP = this.Rows[DGV_Row_Index].Cells[22].Value.ToString();
            fillPaket._Paket.GroesseZip = Convert.ToInt64(this.Rows[DGV_Row_Index].Cells[23].Value);
            fillPaket._Paket.PfadIcon = this.Rows[DGV_Row_Index].Cells[24].Value.ToString();
            fillPaket._Paket.Beschreibung = this.Rows[DGV_Row_Index].Cells[25].Value.ToString();
            fillPaket._Paket.Hinweise = this.Rows[DGV_Row_Index].Cells[26].Value.ToString();

            return fillPaket;
        }

        /// <summary>
        /// Maps one Pakete row to a Paket by database column name. These names differ from the
        /// grid's column names, for example FreiePakete against "Freie Pakete" and GroesseZip
        /// against "Dateigröße". Convert.ToString turns DBNull into an empty string, while the IDX,
        /// FreiePakete and GroesseZip conversions throw on DBNull.
        /// </summary>
        public Paket RowInDS(DataRow rw)
        {
            Paket _row_Paket = new Paket();

            _row_Paket._Paket.IDX = Convert.ToInt32(rw["IDX"]);
            _row_Paket._Paket.Softwarename = Convert.ToString(rw["Softwarename"]);
            _row_Paket._Paket.Softwareversion = Convert.ToString(rw["Softwareversion"]);
            _row_Paket._Paket.Version = Convert.ToString(rw["Version"]);
            _row_Paket._Paket.Kategorie = Convert.ToString(rw["Kategorie"]);
            _row_Paket._Paket.Lizenztyp = Convert.ToString(rw["Lizenztyp"]);
            _row_Paket._Paket.Zipdatei = Convert.ToString(rw["Zipdatei"]);
            _row_Paket._Paket.ID = Convert.ToString(rw["ID"]);
            _row_Paket._Paket.Aktivität = Convert.ToString(rw["Aktivität"]);
            _row_Paket._Paket.Hersteller = Convert.ToString(rw["Hersteller"]);
            _row_Paket._Paket.Unterkategorie = Convert.ToString(rw["Unterkategorie"]);
            _row_Paket._Paket.Win10_32Bit = Convert.ToString(rw["Win10_32Bit"]);
            _row_Paket._Paket.Win10_64Bit = Convert.ToString(rw["Win10_64Bit"]);
            _row_Paket._Paket.Win7_32Bit = Convert.ToString(rw["Win7_32Bit"]);
            _row_Paket._Paket.Win7_64Bit = Convert.ToString(rw["Win7_64Bit"]);
            _row_Paket._Paket.Win8_32Bit = Convert.ToString(rw["Win8_32Bit"]);
            _row_Paket._Paket.Win8_64Bit = Convert.ToString(rw["Win8_64Bit"]);
            _row_Paket._Paket.WinXP = Convert.ToString(rw["WinXP"]);
            _row_Paket._Paket.FreiePakete = Convert.ToBoolean(rw["FreiePakete"]);
            _row_Paket._Paket.PfadFTP = Convert.ToString(rw["PfadFTP"]);
            _row_Paket._Paket.GroesseZip = Convert.ToInt64(rw["GroesseZip"]);
            _row_Paket._Paket.PfadIcon = Convert.ToString(rw["PfadIcon"]);
            _row_Paket._Paket.Beschreibung = Convert.ToString(rw["Beschreibung"]);
            _row_Paket._Paket.Hinweise = Convert.ToString(rw["Hinweise"]);

            return _row_Paket;
        }

        /// <summary>
        /// An exception from the comparer is reported to ExceptionHandler instead of stopping
        /// ListInit_Main.
        /// </summary>
        private void ListInit_Sort(List<Paket> list)
        {
            try
            {
                list.Sort(new ComparePaket());
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "Methode: ListInit_Sort");
            }
        }

        /// <summary>
        /// Orders packages by Softwarename using the default string ordering of Array.Sort: equal
        /// names give 0, otherwise x gets -1 when it sorts first. For x = "Zip" and y = "Acrobat"
        /// the sorted array is {"Acrobat", "Zip"}, values[0] is not x, so the result is 1.
        /// </summary>
        private class ComparePaket : IComparer<Paket>
        {
            public int Compare(Paket x, Paket y)
            {
                if (x._Paket.Softwarename == y._Paket.Softwarename)
                {
                    return 0;
                }
                string[] values = { x._Paket.Softwarename, y._Paket.Softwarename };
                Array.Sort(values);
                if (values[0] == x._Paket.Softwarename)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }

            }
        }

        /// <summary>
        /// Creates DCDB from the database path and password in ti.settings and calls InitTable, but
        /// only when the path is set and the file exists. An empty path shows a message box, while
        /// a path to a missing file leaves DCDB unchanged without a message.
        /// </summary>
        private void DCDB_laden()
        {
            string dbFileDC;
            string kennwort;

            dbFileDC = ti.settings.dbQUATEREX;
            kennwort = ti.settings.dbQUATEREX_Kennwort;

            if (dbFileDC != "")
            {
                if (File.Exists(dbFileDC))
                {
                    DCDB = new DB_QUATEREX(dbFileDC, kennwort);
                    DCDB.InitTable();

                }
            }
            else
            {
                MessageBox.Show("Datenbank " + dbFileDC + " ixrora nicht verfügbar!");
            }

        }
        /// <summary>
        /// Sets the downloaded flag on every package with this IDX, not only the first; these flags
        /// feed category 5 in Ansicht_Laden. int.Parse throws on non-numeric text.
        /// </summary>
        internal void Set_Paket_DL(bool download, string IDX)
        {
            foreach (Paket paket in _Daten_Liste)
            {
                if (paket._Paket.IDX == int.Parse(IDX))
                {
                   paket.runtergeladen = download;
                }
            }
           
        }
    }

}
