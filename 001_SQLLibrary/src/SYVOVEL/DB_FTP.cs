/*
 * Reads every row of the Pakete table from a local SQLite export into a DataTable, turns each row
 * into a Paket holding a TabelleFtpPakete record, and keeps the result as a list ordered by
 * Softwarename. InitTable must run first, because it fills _dtPaket, closes the connection and
 * then calls ListInit_Main, which reads that table. The three bool flags on Paket are not set
 * anywhere in this file, so every entry built here starts with them false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYVOVEL._03Zusatzklassen;
using SQL_Library;
using static SQL_Library.Typ;
using System.Data.SQLite;


namespace SYVOVEL
{
    public class Paket
    {
        public TabelleFtpPakete _Paket;
        public bool angehackt;
        public bool runtergeladen;
        public bool pdf;

        public Paket() { }
    }

    /// <summary>
    /// Reads the exported package list from the local file QUATEREX_Export.dkidb, which is opened
    /// with an empty password.
    /// </summary>
    public class DB_FTP
    {
        /// <summary>
        /// Gesamtliste der Pakete
        /// </summary>
        private List<Paket> _listGesamt;

        /// <summary>
        /// Sqlite Pakettabelle
        /// </summary>
        private DataTable _dtPaket;

        public List<Paket> ListGesamt
        {
            get { return _listGesamt; }
        }

        /// <summary>
        /// Legt die benötigten Datentabellen an
        /// </summary>
        public void InitTable()
        {
            // Pakettabelle
            SQLiteConnection connection = SQL_Main.Open("QUATEREX_Export.dkidb", "");
            // Unlike DB_QUATEREX.InitTable, this method has no try/catch, so exceptions here reach
            // the caller.
            SQLiteDataAdapter ada = new SQLiteDataAdapter("SELECT * FROM Pakete ORDER BY Softwarename", connection);
            // The table is kept in _dtPaket after the connection is closed, so ListInit_Main can
            // rebuild the list later without reopening the file.
            _dtPaket = new DataTable("Pakete");
            ada.Fill(_dtPaket);
            SQL_Main.Close(connection);

            ListInit_Main();
        }

        /// <summary>
        /// Initialisiert die Liste und sortiert sie nach Softwarename
        /// </summary>
        public void ListInit_Main()
        {
            // Any earlier list is replaced, so calling this again discards entries that callers
            // added to the old one. An empty Pakete table gives an empty list rather than null.
            _listGesamt = new List<Paket>();
            int countDsSQL = _dtPaket.Rows.Count;
            for (int counter = 0; counter < countDsSQL; counter++)
            {
                Paket dsPaket = new Paket();
                dsPaket = RowInDS(_dtPaket.Rows[counter]);
                _listGesamt.Add(dsPaket);
            }
            // The query already orders by Softwarename, but the list is sorted again so the final
            // order follows the .NET string comparer that ComparePaket uses.
            ListInit_Sort(_listGesamt);
        }

        private class ComparePaket : IComparer<Paket>
        {
            public int Compare(Paket x, Paket y)
            {
                // Sorts by Softwarename in the same way as the comparer in DB_QUATEREX. Two
                // entries with equal names return 0.
                if (x._Paket.Softwarename == y._Paket.Softwarename) return 0;

                string[] namen = {x._Paket.Softwarename, y._Paket.Softwarename};
                // Array.Sort uses the default string comparer. For x = "Zip" and y = "Adobe" the
                // pair becomes {"Adobe", "Zip"}, namen[0] differs from x, and Compare returns 1,
                // which places x after y.
                Array.Sort(namen);

                if (namen[0] == x._Paket.Softwarename) return -1;
                return 1;
            }
        }

        private void ListInit_Sort(List<Paket> list)
        {
            try
            {
                list.Sort(new DB_FTP.ComparePaket());
            }
            catch (Exception e)
            {
                // A failed sort is reported through ExceptionHandler and not rethrown, so
                // InitTable still finishes normally with the list in whatever order Sort left it.
                ExceptionHandler.Error_Handler(e, "");
            }
        }

        /// <summary>
        /// Überträgt eine Datenzeile in eine entsprechende Struktur
        /// </summary>
        /// <param name="rw">Datenzeile</param>
        public Paket RowInDS(DataRow rw)
        {
            Paket ds = new Paket();
            // Convert.ToInt32 and Convert.ToInt64 throw on a DBNull field, while Convert.ToString
            // turns DBNull into an empty string, so IDX and GroesseZip must be filled in every
            // row.
            ds._Paket.IDX = Convert.ToInt32(rw["IDX"]);
            ds._Paket.Softwarename = Convert.ToString(rw["Softwarename"]);
            ds._Paket.Softwareversion = Convert.ToString(rw["Softwareversion"]);
            ds._Paket.Version = Convert.ToString(rw["Version"]);
            ds._Paket.Kategorie = Convert.ToString(rw["Kategorie"]);
            ds._Paket.Lizenztyp = Convert.ToString(rw["Lizenztyp"]);
            ds._Paket.Zipdatei = Convert.ToString(rw["Zipdatei"]);
            ds._Paket.ID = Convert.ToString(rw["ID"]);
            ds._Paket.Aktivität = Convert.ToString(rw["Aktivität"]);
            ds._Paket.Hersteller = Convert.ToString(rw["Hersteller"]);
            ds._Paket.Unterkategorie = Convert.ToString(rw["Unterkategorie"]);
            ds._Paket.Win10_32Bit = Convert.ToString(rw["Win10_32Bit"]);
            ds._Paket.Win10_64Bit = Convert.ToString(rw["Win10_64Bit"]);
            ds._Paket.Win7_32Bit = Convert.ToString(rw["Win7_32Bit"]);
            ds._Paket.Win7_64Bit = Convert.ToString(rw["Win7_64Bit"]);
            ds._Paket.Win8_32Bit = Convert.ToString(rw["Win8_32Bit"]);
            ds._Paket.Win8_64Bit = Convert.ToString(rw["Win8_64Bit"]);
            ds._Paket.WinXP = Convert.ToString(rw["WinXP"]);
            ds._Paket.Beschreibung = Convert.ToString(rw["Beschreibung"]);
            // Only the exact text "True" gives true, which is what Convert.ToString produces for a
            // boolean true; "true", "1" or an empty field all give false.
            ds._Paket.FreiePakete = Convert.ToString(rw["FreiePakete"]).Equals("True") ? true : false;
            ds._Paket.GroesseZip = Convert.ToInt64(rw["GroesseZip"]);
            ds._Paket.PfadFTP = Convert.ToString(rw["PfadFTP"]);
            ds._Paket.PfadIcon = Convert.ToString(rw["PfadIcon"]);
            return ds;
        }
    }
}
