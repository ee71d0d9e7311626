/*
 * Records which system updates belong to which computer in INV_SW_SYSTEMUPDATE, each row pairing a
 * numeric computer index with an update name. Single-row lookups run on a caller-supplied
 * SQLiteCommand and finish in Select, which copies the first result row; list lookups take a
 * SQLiteConnection instead, load the matching rows through a SQLiteDataAdapter into a DataTable
 * and append them to the caller's list. Insert checks the computer/update pair through
 * Select_ComputerUpdate and writes only pairs not yet stored. Rows are deleted one at a time by
 * IDX or all at once for a computer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_INV_SW_SystemUpdates
    {
        #region Tabelle SystemUpdates

        // CREATE
        public const string TABELLE = "INV_SW_SYSTEMUPDATE";

        public class Feld
        {
            public const string IDX = "IDX";
            public const string IDX_COMPUTER = "IDX_Computer";
            public const string UPDATE = "SystemUpdate";
        }

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Both types are used here: IDX_Computer gets the ZAHL type ({2}) and SystemUpdate
                // the TEXT type ({1}).
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {2},
                                        {5} {1}
                                    )",
                    TABELLE, Const.Sql.DataType.TEXT, Const.Sql.DataType.ZAHL,
                    Feld.IDX,
                    Feld.IDX_COMPUTER,
                    Feld.UPDATE);
                command.ExecuteNonQuery();

                #region Version Speichern

                bool ok = Tabelle_Version.SetFirst(command,
                    TABELLE,
                    1,
                    "First");
                if (!ok) return false;

                #endregion

                return true;
            }
            catch { return false; }
        }

        // Insert
        public static bool Insert(SQLiteCommand command, TypDS ds)
        {
            try
            {
                // The copy is what Select resets on a miss, so ds still holds the computer index
                // and update name for the INSERT.
                TypDS dsX = ds;
                bool ok = Select_ComputerUpdate(command, ref dsX);
                if (ok) return true;

                // The computer index goes into the SQL as a quoted literal while the update name
                // is bound as @update; Parameters is cleared first because Select_ComputerUpdate
                // left its own @update on the command.
                command.CommandText =
                    string.Format(@"INSERT INTO {0} ({1}, {2}) VALUES ('{3}', @update)",
                    TABELLE, Feld.IDX_COMPUTER, Feld.UPDATE,
                    ds.IDX_Computer);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@update", ds.Update ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        // Select
        public static bool Select_Idx(SQLiteCommand command, ref TypDS ds)
        {
            command.CommandText =
                string.Format("SELECT * FROM {0} WHERE {1}='{2}'",
                TABELLE, Feld.IDX, ds.IDX);
            return Select(command, ref ds);
        }

        /// <summary>
        /// Matches the update name regardless of computer, so when several computers have the same
        /// update only the first row SQLite returns is read.
        /// </summary>
        public static bool Select_Update(SQLiteCommand command, ref TypDS ds)
        {
            command.CommandText =
                string.Format("SELECT * FROM {0} WHERE {1}=@update",
                TABELLE, Feld.UPDATE);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@update", ds.Update ?? string.Empty);
            return Select(command, ref ds);
        }

        /// <summary>
        /// Appends and never clears: rows already in list stay, so a list reused across calls
        /// collects the rows of every call. Rows added before an error remain in the list while the
        /// method returns false.
        /// </summary>
        public static bool Select_IdxComputer(SQLiteConnection connection,
            int idxComputer, ref List<TypDS> list)
        {
            try
            {
                string myQuery = string.Format("SELECT * FROM {0} WHERE {1}={2}",
                    TABELLE, Feld.IDX_COMPUTER, idxComputer);

                SQLiteDataAdapter sqLiteDataAdapter = new SQLiteDataAdapter(myQuery, connection);


                DataTable myTable = new DataTable();

                // Fill loads all matching rows into memory before the loop maps them.
                sqLiteDataAdapter.Fill(myTable);

                foreach (DataRow row in myTable.Rows)
                {
                    TypDS ds = new TypDS();

                    // The column names are written out here and must match the Feld constants; a
                    // different name makes the indexer throw and the method return false.
                    ds.IDX = Convert.ToInt32(row["IDX"]);
                    ds.IDX_Computer = Convert.ToInt32(row["IDX_Computer"]);
                    ds.Update = Convert.ToString(row["SystemUpdate"]);
                    list.Add(ds);
                }

                return true;
            }
            catch { return false; }
        }
        
        public static bool Select_ComputerUpdate(SQLiteCommand command, ref TypDS ds)
        {
            // Format index {3} carries the computer index while {1} and {2} are column names;
            // matching the pair is what stops Insert from storing the same update twice for one
            // computer.
            command.CommandText =
                string.Format("SELECT * FROM {0} WHERE {1}='{3}' AND {2}=@update",
                TABELLE, Feld.IDX_COMPUTER, Feld.UPDATE,
                ds.IDX_Computer);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@update", ds.Update ?? string.Empty);
            return Select(command, ref ds);
        }

        /// <summary>
        /// Reads IDX_Computer with Convert.ToInt32, so a value in that column that is not a number
        /// fails the read and gives false, just as an empty result does.
        /// </summary>
        public static bool Select(SQLiteCommand command, ref TypDS ds)
        {
            SQLiteDataReader rdr = null;
            try
            {
                rdr = command.ExecuteReader();
                rdr.Read();

                ds = new TypDS();
                ds.IDX = Convert.ToInt32(rdr["IDX"]);
                ds.IDX_Computer = Convert.ToInt32(rdr["IDX_Computer"]);
                ds.Update = rdr["SystemUpdate"].ToString();

                rdr.Close();
                rdr.Dispose();

                return true;
            }
            catch
            {
                if (rdr != null) { rdr.Close(); rdr.Dispose(); }
                return false;
            }
        }

        /// <summary>
        /// Same mapping as Select_IdxComputer without a filter: every row of the table is appended
        /// to list.
        /// </summary>
        public static bool Select_All(SQLiteConnection connection, ref List<TypDS> list)
        {
            try
            {
                string myQuery = string.Format("SELECT * FROM {0}", TABELLE);

                SQLiteDataAdapter sqLiteDataAdapter = new SQLiteDataAdapter(myQuery, connection);


                DataTable myTable = new DataTable();

                sqLiteDataAdapter.Fill(myTable);

                foreach (DataRow row in myTable.Rows)
                {
                    TypDS ds = new TypDS();

                    ds.IDX = Convert.ToInt32(row["IDX"]);
                    ds.IDX_Computer = Convert.ToInt32(row["IDX_Computer"]);
                    ds.Update = Convert.ToString(row["SystemUpdate"]);
                    list.Add(ds);
                }

                return true;
            }
            catch { return false; }
        }

        // Delete
        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                // Removes one row by its own IDX; an unknown IDX still returns true.
                command.CommandText =
                    string.Format("DELETE FROM {0} WHERE {1}={2}",
                    TABELLE, Feld.IDX, idx);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Removes every update row of one computer; zero matches still return true.
        /// </summary>
        public static bool Delete_Computer(SQLiteCommand command, int idxComputer)
        {
            try
            {
                command.CommandText =
                    string.Format("DELETE FROM {0} WHERE {1}={2}",
                        TABELLE, Feld.IDX_COMPUTER, idxComputer);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs the same DELETE as Delete_Computer, removing all rows of the given computer.
        /// </summary>
        public static bool Delete_IdxComputer(SQLiteCommand command, int idxComputer)
        {
            try
            {
                command.CommandText =
                    string.Format("DELETE FROM {0} WHERE {1}={2}",
                    TABELLE, Feld.IDX_COMPUTER, idxComputer);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// DS f.d.Windows Systemupdates (HotFix)
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public int IDX_Computer;
            public string Update;
        }

        #endregion
    }
}
