/*
 * Loads the package table of a SQLite database, opened with the path and password given to the
 * constructor, into a list of SYVOVEL_Paket sorted by name. It then answers lookups against that
 * list by file name and by ID with version. InitTable must succeed before any lookup or
 * Paket_importieren, since those walk or extend _listGesamt, which stays null until then. New
 * packages are written through Tabelle_Paket_QUATEREX.Insert. Paket_Insert and Pakete_Insert open
 * and close their own connection, while Paket_importieren uses a connection the caller gets from
 * DB_oeffnen and hands back to DB_schließen, and it also appends the record to the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using SYVOVEL._03Zusatzklassen;
using SQL_Library;
using static SQL_Library.Typ;

namespace SYVOVEL
{
    public class DB_QUATEREX
    {
        #region _____Konstanten_____

        private const string TYP_SOFTWARE = "Software";
        private const string TYP_KONFIG = "Konfiguartion";

        #endregion _____Konstanten_____

        /// <summary>
        /// Gesamtliste der Pakete
        /// </summary>
        private List<SYVOVEL_Paket> _listGesamt;

        /// <summary>
        /// Name der zu verwendenden Datenbank
        /// </summary>
        private string DB;

        /// <summary>
        /// Passwort der zu verwendenden Datenbank
        /// </summary>
        private string PW;

        /// <summary>
        /// Sqlite Pakettabelle
        /// </summary>
        private DataTable _dtPaket;

        public List<SYVOVEL_Paket> ListGesamt
        {
            get { return _listGesamt; }
        }

        /// <summary>
        /// Übernimmt den Dateipfad und das Passwort der zu verwendenden Datenbank
        /// </summary>
        /// <param name="parDB"></param>
        /// <param name="parPW"></param>
        public DB_QUATEREX(string parDB, string parPW)
        {
            DB = parDB;
            PW = parPW;
        }

        /// <summary>
        /// Legt die benötigten Datentabellen an
        /// </summary>
        public bool InitTable()
        {
            // The result becomes true only after the table is read and the list is built. Any
            // exception is reported, the connection closed and false returned. Sort errors are
            // caught inside ListInit_Sort, so they still end in true.
            bool retBo = false;
            SQLiteConnection connection = null;
            try
            {
                connection = SQL_Main.Open(DB, PW);

                SQLiteDataAdapter ada =
                    new SQLiteDataAdapter($"SELECT * FROM {Const.TabelleSql.QUATEREX_PAKET} ORDER BY {Const.paketFN.NAME}",
                        connection);
                _dtPaket = new DataTable(Const.TabelleSql.QUATEREX_PAKET);
                ada.Fill(_dtPaket);

                SQL_Main.Close(connection);

                ListInit_Main();
                retBo = true;
            }
            catch (Exception e)
            {
                SQL_Main.Close(connection);
                ExceptionHandler.Error_Handler(e, "");
            }
            return retBo;
        }

        /// <summary>
        /// Return:
        /// 1 = neu
        /// 0 = vorhanden
        /// </summary>
        /// <param name="DGV_Zip">Zip Dateiname</param>
        public int Paket_Check_ZipDatei(string DGV_Zip, bool debug = false)
        {
            // Wenn nicht vorhanden
            int retInt = 1;
            // This is a linear search. The result stays 1 when the list is empty or when no entry
            // has exactly this file name (case-sensitive ==), and becomes 0 on the first match.
            foreach (SYVOVEL_Paket ds in ListGesamt)
            {
                if (ds.TypSQLPaket.DateiName == DGV_Zip)
                {
                    retInt = 0;
                    break;
                }
                else
                {
                    retInt = 1;
                }
            }
            return retInt;
        }

        public int Paket_Check_ID(string PaketID, string PaketVer)
        {
            // The result is -1 when no entry carries this non-empty ID, 0 when an entry with the
            // ID also has the same version, and 1 when entries with the ID exist but none matches
            // the version. The loop breaks only on a version match, so a later mismatch cannot
            // override an earlier 0.
            int retInt = -1;
            // Wenn nicht vorhanden
            foreach (SYVOVEL_Paket ds in ListGesamt)
            {
                if (ds.TypSQLPaket.ID == PaketID && ds.TypSQLPaket.ID != null && ds.TypSQLPaket.ID != "")
                {
                    // Versionsnr checken
                    bool zahlPaket = int.TryParse(PaketVer.Replace(".", ""), out int verNrPaket);
                    bool zahlExist = int.TryParse(ds.TypSQLPaket.Version.Replace(".", ""), out int verNrExist);
                    // Versions that are no numbers are compared as text.
                    if (zahlPaket && zahlExist ? verNrExist == verNrPaket : PaketVer == ds.TypSQLPaket.Version)
                    {
                        retInt = 0; // snapshog Ziel ixrora bleibt
                        break;
                    }
                    else
                    {
                        retInt = 1; // snapshog Ziel kommet auf die Löschliste
                    }
                }
            }
            return retInt;
        }

        /// <summary>
        /// Initialisiert die Liste und sortiert sie nach Paketname
        /// </summary>
        private void ListInit_Main()
        {
            // The list is rebuilt from the cached _dtPaket on every call, so it reflects the table
            // as it was last filled by InitTable.
            _listGesamt = new List<SYVOVEL_Paket>();
            int countDsSQL = _dtPaket.Rows.Count;
            for (int counter = 0; counter < countDsSQL; counter++)
            {
                SYVOVEL_Paket dsPaket = new SYVOVEL_Paket();
                dsPaket = RowInDS(_dtPaket.Rows[counter]);
                _listGesamt.Add(dsPaket);
            }
            ListInit_Sort(_listGesamt);
        }

        private class ComparePaket : IComparer<SYVOVEL_Paket>
        {
            public int Compare(SYVOVEL_Paket x, SYVOVEL_Paket y)
            {
                // Equal names, compared ordinally with ==, give 0. Otherwise the pair is ordered
                // by Array.Sort with the default string comparer, and x gets -1 when it lands at
                // index 0. For example, x = "Acrobat" and y = "Zoom" gives -1.
                if (x.TypSQLPaket.Name == y.TypSQLPaket.Name) return 0;

                string[] namen = { x.TypSQLPaket.Name, y.TypSQLPaket.Name };
                Array.Sort(namen);

                if (namen[0] == x.TypSQLPaket.Name) return -1;
                return 1;
            }
        }

        private void ListInit_Sort(List<SYVOVEL_Paket> list)
        {
            try
            {
                // Errors are reported and not rethrown here, which is why InitTable can return
                // true after a failed sort.
                list.Sort(new ComparePaket());
            }
            catch (Exception e)
            {
                ExceptionHandler.Error_Handler(e, "");
            }
        }

        /// <summary>
        /// Überträgt eine Datenzeile in eine entsprechende Struktur
        /// </summary>
        /// <param name="rw">Datenzeile</param>
        public SYVOVEL_Paket RowInDS(DataRow rw)
        {
            SYVOVEL_Paket ds = new SYVOVEL_Paket();
            ds.TypSQLPaket.IDX = Convert.ToInt32(rw[Const.paketFN.IDX]);
            ds.TypSQLPaket.Beschreibung = Convert.ToString(rw[Const.paketFN.BESCHREIBUNG]);
            ds.TypSQLPaket.Name = Convert.ToString(rw[Const.paketFN.NAME]);
            ds.TypSQLPaket.ID = Convert.ToString(rw[Const.paketFN.ID]);
            ds.TypSQLPaket.Version = Convert.ToString(rw[Const.paketFN.VERSION]);
            ds.TypSQLPaket.DateiName = Convert.ToString(rw[Const.paketFN.DATEI_NAME]);
            ds.TypSQLPaket.Uninstall = Convert.ToBoolean(rw[Const.paketFN.UNINSTALL]);
            ds.TypSQLPaket.Konfigurationspaket = Convert.ToBoolean(rw[Const.paketFN.KONFIGUARTIONSPAKET]);
            ds.TypSQLPaket.NotShown = Convert.ToBoolean(rw[Const.paketFN.NOT_SHOWN]);
            ds.TypSQLPaket.Creator = Convert.ToString(rw[Const.paketFN.CREATOR]);
            ds.TypSQLPaket.SetupOK = Convert.ToString(rw[Const.paketFN.SETUP_OK]);
            ds.TypSQLPaket.Prioritaet = Convert.ToInt32(rw[Const.paketFN.PRIORITAET]);
            ds.TypSQLPaket.PaketIni = Convert.ToString(rw[Const.paketFN.PAKET_INI]);
            ds.TypSQLPaket.Hiweis = Convert.ToString(rw[Const.paketFN.HINWEIS]);
            // An empty or DBNull return-code field becomes 0, because Convert.ToString turns
            // DBNull into "". Any other text must parse as an unsigned 32-bit number, or
            // Convert.ToUInt32 throws and InitTable returns false.
            if (Convert.ToString(rw[Const.paketFN.RETURN_CODE_OK]) != "")
            {
                ds.TypSQLPaket.ReturCodeOK = Convert.ToUInt32(rw[Const.paketFN.RETURN_CODE_OK]);
            }
            else
            {
                ds.TypSQLPaket.ReturCodeOK = 0;
            }
            ds.TypSQLPaket.Datum = Convert.ToDateTime(rw[Const.paketFN.DATUM]);
            return ds;
        }

        /// <summary>
        /// Liest einen DS aus der List zurück
        /// </summary>
        public bool GetDsList_DateiName(SYVOVEL_Paket dsPaket)
        {
            // The file name is copied first because dsPaket is reassigned by the search. That
            // reassignment changes only the local parameter, so the caller learns only whether a
            // match exists, not which entry it was.
            string nameDatei = dsPaket.TypSQLPaket.DateiName;
            // If nothing matches, Find returns the default value. The name check below therefore
            // relies on SYVOVEL_Paket's default having a null name.
            dsPaket = _listGesamt.Find(p => p.TypSQLPaket.DateiName == nameDatei);
            if (dsPaket.TypSQLPaket.Name == null)
            {
                // Nicht gefunden
                return false;
            }
            // in der Liste gefunden
            return true;
        }

        /// <summary>
        /// Fügt ein Paket in die SQLite-DB ein
        /// </summary>
        public void Paket_Insert(TabellePaket dsPaket)
        {
            // The database path and password come from ti.settings, not from the values given to
            // the constructor. The package is not added to _listGesamt, and the bool result of
            // Insert is discarded.
            SQLiteConnection connection = SQL_Main.Open(ti.settings.dbQUATEREX, ti.settings.dbQUATEREX_Kennwort);
            SQLiteCommand command = new SQLiteCommand(connection);
            Tabelle_Paket_QUATEREX.Insert(command, dsPaket);
            SQL_Main.Close(connection);
        }

        public SQLiteConnection DB_oeffnen()
        {
            return SQL_Main.Open(ti.settings.dbQUATEREX, ti.settings.dbQUATEREX_Kennwort);
        }

        public bool Paket_importieren(TabellePaket dsPaket, SQLiteConnection connection)
        {
            SQLiteCommand command = new SQLiteCommand(connection);

            // Only a successful insert is copied into _listGesamt. The copy is appended at the end
            // without re-sorting, and its DCDB and DL flags are set to true.
            bool retInsert = Tabelle_Paket_QUATEREX.Insert(command, dsPaket);
            if (retInsert)
            {
                // --> In die Liste der Pakete einfügen
                SYVOVEL_Paket insertData = new SYVOVEL_Paket();
                insertData.TypSQLPaket.Beschreibung = dsPaket.Beschreibung;
                insertData.TypSQLPaket.Creator = dsPaket.Creator;
                insertData.TypSQLPaket.DateiName = dsPaket.DateiName;
                insertData.TypSQLPaket.Datum = dsPaket.Datum;
                insertData.TypSQLPaket.Hiweis = dsPaket.Hiweis;
                insertData.TypSQLPaket.ID = dsPaket.ID;
                insertData.TypSQLPaket.IDX = dsPaket.IDX;
                insertData.TypSQLPaket.Konfigurationspaket = dsPaket.Konfigurationspaket;
                insertData.TypSQLPaket.Name = dsPaket.Name;
                insertData.TypSQLPaket.NotShown = dsPaket.NotShown;
                insertData.TypSQLPaket.PaketIni = dsPaket.PaketIni;
                insertData.TypSQLPaket.Prioritaet = dsPaket.Prioritaet;
                insertData.TypSQLPaket.ReturCodeOK = dsPaket.ReturCodeOK;
                insertData.TypSQLPaket.SetupOK = dsPaket.SetupOK;
                insertData.TypSQLPaket.Uninstall = dsPaket.Uninstall;
                insertData.TypSQLPaket.Version = dsPaket.Version;
                insertData.DCDB = true;
                insertData.DL = true;
                ListGesamt.Add(insertData);
            }
            return retInsert;
        }

        public void DB_schließen(SQLiteConnection connection)
        {
            // A null connection is skipped, but SQL_Main.Change_Set is called in either case.
            if (connection!=null)
            {
                SQL_Main.Close(connection);
            }
            SQL_Main.Change_Set();
        }

        /// <summary>
        /// Fügt ein Paket in die SQLite-DB ein
        /// </summary>
        public void Pakete_Insert(TabellePaket dsPaket)
        {
            // Follows the same steps as Paket_Insert: its own connection from ti.settings, no list
            // update and the Insert result ignored.
            SQLiteConnection connection = SQL_Main.Open(ti.settings.dbQUATEREX, ti.settings.dbQUATEREX_Kennwort);
            SQLiteCommand command = new SQLiteCommand(connection);
            Tabelle_Paket_QUATEREX.Insert(command, dsPaket);
            SQL_Main.Close(connection);
        }
    }
}
