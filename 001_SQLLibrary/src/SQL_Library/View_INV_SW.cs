/*
 * Defines and reads the view INV_SW, which joins the table of Tabelle_INV_SW_Computer with the
 * product table of Tabelle_INV_SW_Produkte and the global computer table, giving rows of computer,
 * group, software, product name, version and install date. Create has to run before the view can
 * be read. Select__All builds a plain query on the view and hands it to SelectList, which maps
 * each result row to a TypDS through the column names in Feld.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    public class View_INV_SW
    {
        public const string VIEW = "INV_SW";
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Plain CREATE VIEW without IF NOT EXISTS: once the view exists a second call
                // throws, is caught and returns false, and the version step is skipped. Install
                // rows join products on IDX_SOFTWARE = product IDX and computers on IDX_COMPUTER =
                // computer IDX; rows without a match on either side drop out, and DISTINCT merges
                // rows equal in all six columns.
                command.CommandText = String.Format(@"CREATE VIEW {0} AS  
                                        SELECT DISTINCT 
                                            {1}.{3}, 
                                            {10}.{12},
                                            {1}.{4}, 
                                            {6}.{8}, 
                                            {6}.{9},
                                            {1}.{5}
                                        FROM 
                                            {1}, {6}, {10}
                                        WHERE 
                                            {1}.{4} = {6}.{7} AND {1}.{3} = {10}.{11}  
                                        ",
                                    VIEW, Tabelle_INV_SW_Computer.TABELLE,
                                    Tabelle_INV_SW_Computer.Feld.IDX,
                                    Tabelle_INV_SW_Computer.Feld.IDX_COMPUTER,
                                    Tabelle_INV_SW_Computer.Feld.IDX_SOFTWARE,
                                    Tabelle_INV_SW_Computer.Feld.INSTALL_DATA,
                                    Tabelle_INV_SW_Produkte.TABELLE,
                                    Tabelle_INV_SW_Produkte.Feld.IDX,
                                    Tabelle_INV_SW_Produkte.Feld.Name,
                                    Tabelle_INV_SW_Produkte.Feld.Version,
                                    Const.TabelleSql.GLOBAL_COMPUTER,
                                    Const.Global_ComputerFN.IDX,
                                    Const.Global_ComputerFN.IDX_GLOBAL_GROUPS
                                    );
                command.ExecuteNonQuery();

                #region Version Speichern

                bool ok = Tabelle_Version.SetFirst(command,
                    VIEW,
                    1,
                    "First");
                if (!ok) return false;

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns every row of the view, appended to list.
        /// </summary>
        public static bool Select__All(SQLiteConnection connection, ref List<TypDS> list)
        {

            string myQuery = string.Format("SELECT * FROM {0}",
                VIEW);

            return SelectList(connection, myQuery, ref list);
        }



        /// <summary>
        /// Runs whatever query sqlAbfrage holds, so the caller picks the filter; the result must
        /// contain all six Feld columns with numbers in the three index columns, otherwise the
        /// conversion throws and false is returned. Rows are appended to list, which is not cleared
        /// first.
        /// </summary>
        public static bool SelectList(SQLiteConnection connection,
            string sqlAbfrage, ref List<TypDS> list)
        {
            try
            {
                DataTable myTable = new DataTable();

                // The using disposes the adapter right after Fill; the rows stay in myTable for
                // the loop.
                using (SQLiteDataAdapter sqLiteDataAdapter = new SQLiteDataAdapter(sqlAbfrage, connection))
                {
                    sqLiteDataAdapter.Fill(myTable);
                }

                foreach (DataRow row in myTable.Rows)
                {
                    TypDS ds = new TypDS();

                    ds.IDX_Computer = Convert.ToInt32(row[Feld.IDX_COMPUTER]);
                    ds.IDX_Gruppe = Convert.ToInt32(row[Feld.IDX_GRUPPE]);
                    ds.IDX_Software = Convert.ToInt32(row[Feld.IDX_SOFTWARE]);
                    ds.Name = Convert.ToString(row[Feld.NAME]);
                    ds.Version = Convert.ToString(row[Feld.VERSION]);
                    ds.InstalDate = Convert.ToString(row[Feld.INSTALL_DAT]);
                    list.Add(ds);
                }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Names under which SelectList reads the view's columns, taken from the source tables
        /// because each view column is selected as a plain table.column.
        /// </summary>
        public class Feld
        {
            public static string IDX_COMPUTER = Tabelle_INV_SW_Computer.Feld.IDX_COMPUTER;
            public static string IDX_GRUPPE = Const.Global_ComputerFN.IDX_GLOBAL_GROUPS;
            public static string IDX_SOFTWARE = Tabelle_INV_SW_Computer.Feld.IDX_SOFTWARE;
            public static string INSTALL_DAT = Tabelle_INV_SW_Computer.Feld.INSTALL_DATA;
            public static string NAME = Tabelle_INV_SW_Produkte.Feld.Name;
            public static string VERSION = Tabelle_INV_SW_Produkte.Feld.Version;
        }

        /// <summary>
        /// One row of the view; InstalDate holds the install date as the text read from the view.
        /// </summary>
        public struct TypDS
        {
            public int IDX_Computer;
            public int IDX_Gruppe;
            public int IDX_Software;
            public string Name;
            public string Version;
            public string InstalDate;
        }
    }
}
