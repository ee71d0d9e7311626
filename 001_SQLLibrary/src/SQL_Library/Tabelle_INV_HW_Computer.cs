/*
 * Maps rows of the INV_HW_COMPUTER SQLite table onto TypDS. Besides the IDX key, each row holds
 * four integer columns: IDX_Computer, IDX_Produkt, Nummer and IDX_Eigenschaft. Create builds the
 * table, and Insert and Update write rows from a TypDS. The numeric Select overloads build WHERE
 * clauses with one, two or three conditions and pass them to the string overload, which fills the
 * list. Both delete methods remove rows by IDX_Computer. Each method turns exceptions into a false
 * return.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_INV_HW_Computer
    {
        public const string TABELLE = "INV_HW_COMPUTER";

        public class Feld
        {
            public const string IDX = "IDX";
            public const string IDX_COMPUTER = "IDX_Computer";
            public const string IDX_PRODUKT = "IDX_Produkt";
            public const string NUMMER = "Nummer";
            public const string IDX_EIGENSHAFT = "IDX_Eigenschaft";
        }

        /// <summary>
        /// All five fields are int; IDX is assigned by SQLite and is read only by Update, to choose
        /// the row.
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public int IDX_Computer;
            public int IDX_Produkt;
            public int Nummer;
            public int IDX_Eigenschaft;
        }


        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Only the INTEGER placeholder {2} is used for the four data columns; TEXT is
                // passed as {1} but no column here takes it.
                command.CommandText = string.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                                    "(" +
                                                        "{3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                                        "{4} {2}," +
                                                        "{5} {2}," +
                                                        "{6} {2}," +
                                                        "{7} {2}" +
                                                    ")",
                                                    TABELLE, "TEXT", "INTEGER",
                                                    Feld.IDX, Feld.IDX_COMPUTER, Feld.IDX_PRODUKT, Feld.NUMMER, Feld.IDX_EIGENSHAFT);
                command.ExecuteNonQuery();

                // A false from this call makes Create report failure even though the CREATE has
                // already run.
                if (Tabelle_Version.SetFirst(command, TABELLE, 1, "First") == false) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool Insert(SQLiteCommand command, TypDS ds)
        {
            try
            {
                // The four ints are formatted into quoted literals, which INTEGER affinity stores
                // as numbers; no parameters are bound, so IDX is left for SQLite to assign.
                command.CommandText = string.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ('{5}', '{6}', '{7}', '{8}')",
                                                    TABELLE,
                                                    Feld.IDX_COMPUTER,
                                                    Feld.IDX_PRODUKT,
                                                    Feld.NUMMER,
                                                    Feld.IDX_EIGENSHAFT,

                                                    ds.IDX_Computer,
                                                    ds.IDX_Produkt,
                                                    ds.Nummer,
                                                    ds.IDX_Eigenschaft);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool Update(SQLiteCommand command, TypDS ds)
        {
            try
            {
                // {1} and {6} form the WHERE clause on IDX, while {2} to {5} pair with {7} to
                // {10}; for IDX 3, IDX_Computer 5, IDX_Produkt 12, Nummer 2 and IDX_Eigenschaft 9
                // it sets those four columns to '5', '12', '2' and '9' WHERE IDX=3, and a missing
                // IDX changes nothing but still returns true.
                command.CommandText = string.Format("UPDATE {0} SET " +
                                                    "'{2}'='{7}', " +
                                                    "'{3}'='{8}'," +
                                                    "'{4}'='{9}'," +
                                                    "'{5}'='{10}'" +
                                                    "  WHERE {1}={6}",
                                                    TABELLE,
                                                    Feld.IDX,

                                                    Feld.IDX_COMPUTER,
                                                    Feld.IDX_PRODUKT,
                                                    Feld.NUMMER,
                                                    Feld.IDX_EIGENSHAFT,
                                                    
                                                    ds.IDX,

                                                    ds.IDX_Computer,
                                                    ds.IDX_Produkt,
                                                    ds.Nummer,
                                                    ds.IDX_Eigenschaft
);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Every row of one computer, appended to list.
        /// </summary>
        public static bool Select(SQLiteConnection connection, int idxComputer, ref List<TypDS> list)
        {
            string sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
            return Select(connection, sqlAbfrage, ref list);
        }


        /// <summary>
        /// Narrows to one computer and one product; several rows can still match, differing in
        /// Nummer or IDX_Eigenschaft.
        /// </summary>
        public static bool Select(SQLiteConnection connection, int idxComputer, int idxProdukt, ref List<TypDS> list)
        {
            string sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}={4}", TABELLE, Feld.IDX_COMPUTER, idxComputer, Feld.IDX_PRODUKT, idxProdukt);
            return Select(connection, sqlAbfrage, ref list);
        }


        /// <summary>
        /// For 5, 12 and 2 the query reads SELECT * FROM INV_HW_COMPUTER WHERE IDX_Computer=5 AND
        /// IDX_Produkt=12 AND Nummer=2.
        /// </summary>
        public static bool Select(SQLiteConnection connection, int idxComputer, int idxProdukt, int nummer, ref List<TypDS> list)
        {
            string sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}={4} AND {5}={6}", TABELLE, Feld.IDX_COMPUTER, idxComputer, Feld.IDX_PRODUKT, idxProdukt, Feld.NUMMER, nummer);
            return Select(connection, sqlAbfrage, ref list);
        }

        
        /// <summary>
        /// Shared reader for the three filters above, also callable with any SELECT that returns
        /// the five Feld columns. It appends to list rather than replacing it, and rows added
        /// before a failing row remain.
        /// </summary>
        public static bool Select(SQLiteConnection connection, string sqlAbfrage, ref List<TypDS> list)
        {
            try
            {
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable table = new DataTable();
                adapter.Fill(table);
                foreach (DataRow dataRow in table.Rows)
                {
                    TypDS ds = new TypDS();
                    // Convert.ToInt32 throws on a NULL or out-of-range value, which stops the loop
                    // and makes the method return false.
                    ds.IDX = Convert.ToInt32(dataRow[Feld.IDX]);
                    ds.IDX_Computer = Convert.ToInt32(dataRow[Feld.IDX_COMPUTER]);
                    ds.IDX_Produkt = Convert.ToInt32(dataRow[Feld.IDX_PRODUKT]);
                    ds.Nummer = Convert.ToInt32(dataRow[Feld.NUMMER]);
                    ds.IDX_Eigenschaft = Convert.ToInt32(dataRow[Feld.IDX_EIGENSHAFT]);
                    
                    list.Add(ds);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Filters on IDX_Computer, not on IDX, so all hardware rows of one computer go in one
        /// call; returns true even when none matched.
        /// </summary>
        public static bool Delete(SQLiteCommand command, int idxComputer)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same filter on IDX_Computer as Delete.
        /// </summary>
        public static bool Delete_IdxComputer(SQLiteCommand command, int idxComputer)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
