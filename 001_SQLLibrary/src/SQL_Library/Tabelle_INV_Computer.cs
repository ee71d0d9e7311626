/*
 * Maps rows of the INV_COMPUTER SQLite table onto the TypDS struct. Its static methods create the
 * table and insert, update, read and delete rows, using a command or connection that the caller
 * supplies. Each method catches every exception and returns only true or false, so a caller cannot
 * tell a missing row from a database error. Single-row methods reuse the caller's SQLiteCommand
 * and replace its CommandText on each call, while the list readers build their own adapter on the
 * connection. Rows are read back by the Feld names, so those names must match the columns that
 * Create defines.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_INV_Computer
    {
        public const string TABELLE = "INV_COMPUTER";

        /// <summary>
        /// Column names used both in the CREATE statement and as keys when reading rows, so
        /// renaming one changes the schema and the lookups together.
        /// </summary>
        public class Feld
        {
            public const string IDX = "IDX";
            public const string IDX_COMPUTER = "IDX_Computer";
            public const string GUID = "Guid";
            public const string DATUM = "Datum";
            public const string VERSION = "Version";
        }

        /// <summary>
        /// One table row; IDX is the autoincrement key that SQLite assigns, so Insert leaves it out
        /// and Update uses it only to pick the row.
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public int IDX_Computer;
            /// <summary>
            /// Stored in an INTEGER column and read back with Convert.ToUInt32, so a stored value
            /// outside 0 to 4294967295 makes the read throw and the method return false.
            /// </summary>
            public uint Guid;
            public string Datum;
            public string Version;
        }


        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Placeholder {1} is TEXT and {2} is INTEGER, so the table becomes IDX INTEGER
                // primary key autoincrement, IDX_Computer INTEGER, Guid INTEGER, Datum TEXT,
                // Version TEXT; IF NOT EXISTS lets Create run again on an existing database
                // without error.
                command.CommandText = string.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                                    "(" +
                                                        "{3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                                        "{4} {2}," +
                                                        "{5} {2}," +
                                                        "{6} {1}," +
                                                        "{7} {1}" +
                                                    ")",
                                                    TABELLE, "TEXT", "INTEGER", 
                                                    Feld.IDX, Feld.IDX_COMPUTER, Feld.GUID, Feld.DATUM, Feld.VERSION);
                command.ExecuteNonQuery();

                // Runs after the CREATE, so a false from Tabelle_Version.SetFirst makes Create
                // report failure even though the table now exists.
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
                // IDX is left out so SQLite assigns the next key; the two numbers go into quoted
                // literals, which the INTEGER column affinity stores as integers, while the two
                // strings are bound as parameters.
                command.CommandText = string.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ('{5}', '{6}', @Datum, @Version)",
                                                    TABELLE,
                                                    Feld.IDX_COMPUTER,
                                                    Feld.GUID,
                                                    Feld.DATUM,
                                                    Feld.VERSION,

                                                    ds.IDX_Computer,
                                                    ds.Guid);
                // The same command object is passed between calls, so parameters bound by an
                // earlier call are removed before the two needed here are added.
                command.Parameters.Clear();
                // A null Datum or Version is stored as empty text, so it reads back as an empty
                // string, not null.
                command.Parameters.AddWithValue("@Datum", ds.Datum ?? string.Empty);
                command.Parameters.AddWithValue("@Version", ds.Version ?? string.Empty);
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
                // Sets IDX_Computer, Guid, Datum and Version on the row whose IDX equals ds.IDX;
                // for ds.IDX = 7 the clause is WHERE IDX=7, and if no row has that key nothing
                // changes and the method still returns true.
                command.CommandText = string.Format("UPDATE {0} SET " +
                                                    "'{3}'='{7}', " +
                                                    "'{4}'='{8}', " +
                                                    "'{5}'=@Datum, " +
                                                    "'{6}'=@Version" +
                                                    "  WHERE {1}={2}",
                                                    TABELLE,
                                                    Feld.IDX, ds.IDX,

                                                    Feld.IDX_COMPUTER,
                                                    Feld.GUID,
                                                    Feld.DATUM,
                                                    Feld.VERSION,

                                                    ds.IDX_Computer,
                                                    ds.Guid);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Datum", ds.Datum ?? string.Empty);
                command.Parameters.AddWithValue("@Version", ds.Version ?? string.Empty);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Only ds.IDX_Computer is read from the input; on success ds is replaced by the stored
        /// row, including its IDX.
        /// </summary>
        public static bool Select_IdxComputer(SQLiteCommand command, ref TypDS ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}={2}",
                                                    TABELLE,
                                                    Feld.IDX_COMPUTER, ds.IDX_Computer);                

                reader = command.ExecuteReader();
                // When no row matches, the column reads below throw and the catch returns false;
                // when several rows share the IDX_Computer, only the first is copied.
                reader.Read();

                // ds is reset before the reads, so a failed read leaves the caller's struct at
                // defaults or partly filled rather than as passed in.
                ds = new TypDS();
                ds.IDX = Convert.ToInt32(reader[Feld.IDX]);
                ds.IDX_Computer = Convert.ToInt32(reader[Feld.IDX_COMPUTER]);
                ds.Guid = Convert.ToUInt32(reader[Feld.GUID]);
                ds.Datum = Convert.ToString(reader[Feld.DATUM]);
                ds.Version = Convert.ToString(reader[Feld.VERSION]);

                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }


        public static bool Select__All(SQLiteConnection connection, ref List<TypDS> list)
        {
            string sqlAbfrage = String.Format("SELECT * FROM {0}", TABELLE);
            return SelectList(connection, sqlAbfrage, ref list);
        }
        

        /// <summary>
        /// Runs whatever SELECT text is given and maps each row to a TypDS, so the result must
        /// contain all five Feld columns. Rows are appended without clearing list, and if a row
        /// fails to convert, the rows before it stay in list while the method returns false.
        /// </summary>
        public static bool SelectList(SQLiteConnection connection, string sqlAbfrage, ref List<TypDS> list)
        {
            try
            {
                // Fill opens a closed connection for the query and closes it again, so the caller
                // need not open it.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable table = new DataTable();
                adapter.Fill(table);
                foreach (DataRow dataRow in table.Rows)
                {
                    TypDS ds = new TypDS();
                    ds.IDX = Convert.ToInt32(dataRow[Feld.IDX]);
                    ds.IDX_Computer = Convert.ToInt32(dataRow[Feld.IDX_COMPUTER]);
                    ds.Guid = Convert.ToUInt32(dataRow[Feld.GUID]);
                    ds.Datum = Convert.ToString(dataRow[Feld.DATUM]);
                    ds.Version = Convert.ToString(dataRow[Feld.VERSION]);
                    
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
        /// True only when at least one row has the given IDX_Computer; a database error also gives
        /// false.
        /// </summary>
        public static bool Check_Idx(SQLiteCommand command, int idxComputer)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}={2}",
                                                    TABELLE,
                                                    Feld.IDX_COMPUTER, idxComputer);                

                reader = command.ExecuteReader();
                // Only whether a first row exists is used; no column is read.
                bool gefunden = reader.Read();
                reader.Close();
                reader.Dispose();
                return gefunden;
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }


        /// <summary>
        /// Removes the row with the given IDX key; returns true whether or not a row matched.
        /// </summary>
        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX, idx);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Filters on IDX_Computer, which the schema does not make unique, so this can remove
        /// several rows, unlike Delete, which matches the IDX key.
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
