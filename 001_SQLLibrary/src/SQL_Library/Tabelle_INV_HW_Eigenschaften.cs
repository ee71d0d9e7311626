/*
 * Stores key/display/value text triples in table INV_HW_EIGENSCHAFTEN through static helpers that
 * all work on a caller-supplied SQLiteCommand, overwriting its CommandText and, for the
 * parameterized queries, its Parameters. Create builds the table and records version 1 for it.
 * Insert first looks for an identical triple through Select_Value and only writes a row when none
 * is found, so repeated inserts of the same values leave one row. The Select variants only set up
 * the command and hand off to Select, which copies the first result row into a TypDS.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_INV_HW_Eigenschaften
    {
        #region Tabelle INV_HW_EIGENSCHAFTEN

        // CREATE
        public const string TABELLE = "INV_HW_EIGENSCHAFTEN";

        /// <summary>
        /// Column names used both in the SQL text and, as plain strings, by the reader lookups in
        /// Select.
        /// </summary>
        public class Feld
        {
            public const string IDX = "IDX";
            public const string Key = "Key";
            public const string Anzeige = "Anzeige";
            public const string Value = "Value";
        }
        /// <summary>
        /// IF NOT EXISTS keeps an existing table as it is, so a second call does not fail on the
        /// CREATE; only the TEXT type ({1}) is placed into the schema.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {1},
                                        {5} {1},
                                        {6} {1}
                                    )",
                                    TABELLE, Const.Sql.DataType.TEXT, Const.Sql.DataType.ZAHL,
                                    Feld.IDX,
                                    Feld.Key,
                                    Feld.Anzeige,
                                    Feld.Value);
                command.ExecuteNonQuery();
                #region Version Speichern

                // A false from SetFirst makes Create report failure although the CREATE above has
                // already run.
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
                // Works on a copy because Select replaces the struct it gets by ref with a fresh
                // default one once the query has run, even when no row is found; passing ds itself
                // would null Key, Value and Anzeige before the INSERT below.
                TypDS dsX = ds;
                bool ok = Select_Value(command, ref dsX);
                // An identical triple already stored counts as success. Any failure of the lookup,
                // not only a missing row, leads on to the insert.
                if (ok) return true;

                command.CommandText =
                    string.Format(@"INSERT INTO {0} ({1}, {2}, {3}) VALUES (@key, @value, @anzeige)",
                        TABELLE, Feld.Key, Feld.Value, Feld.Anzeige);
                // Removes the three parameters left by Select_Value before binding the same names
                // again; nulls are stored as empty strings, which is also how Select_Value
                // compares them.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@key", ds.Key ?? string.Empty);
                command.Parameters.AddWithValue("@value", ds.Value ?? string.Empty);
                command.Parameters.AddWithValue("@anzeige", ds.Anzeige ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        // Select
        public static bool Select_Idx(SQLiteCommand command, ref TypDS ds)
        {
            // IDX is written into the SQL as a quoted literal; against the INTEGER column SQLite
            // converts for example '5' to 5, so the match still works.
            command.CommandText =
                string.Format("SELECT * FROM {0} WHERE {1}='{2}'",
                TABELLE, Feld.IDX, ds.IDX);
            return Tabelle_INV_HW_Eigenschaften.Select(command, ref ds);
        }
        public static bool Select_Value(SQLiteCommand command, ref TypDS ds)
        {
            command.CommandText =
                string.Format("SELECT * FROM {0} WHERE {1}=@key AND {2}=@anzeige AND {3}=@value",
                TABELLE, Feld.Key, Feld.Anzeige, Feld.Value);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@key", ds.Key ?? string.Empty);
            command.Parameters.AddWithValue("@anzeige", ds.Anzeige ?? string.Empty);
            command.Parameters.AddWithValue("@value", ds.Value ?? string.Empty);
            return Tabelle_INV_HW_Eigenschaften.Select(command, ref ds);
        }
        /// <summary>
        /// Reads only the first row of whatever query the command holds. The result of Read is not
        /// checked: with no row the column access throws and the catch returns false, so false
        /// means either no match or an error, and ds has by then already been reset to default.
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
                ds.Key = rdr["Key"].ToString();
                ds.Anzeige = rdr["Anzeige"].ToString();
                ds.Value = rdr["Value"].ToString();

                // The reader is closed on both paths so the caller can run the next statement on
                // the same command, as Insert does after its lookup.
                rdr.Close();
                rdr.Dispose();

                return true;
            }
            catch
            {
                if (rdr != null)
                {
                    rdr.Close();
                    rdr.Dispose();
                }
                return false;
            }
        }

        // Delete
        public static bool Delete(SQLiteCommand command, int idx)
        {
            // Removes the row with this IDX; the affected row count is ignored, so an unknown IDX
            // still returns true.
            try
            {
                command.CommandText =
                    string.Format("DELETE FROM {0} WHERE {1}={2}",
                        TABELLE, Feld.IDX, idx);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// DS f.d.Hardwr.Auswertung
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public string Key;
            public string Anzeige;
            public string Value;
        }

        #endregion
    }
}
