/*
 * Keeps device names in INV_HW_GERAETE, one text column beside the auto-numbered IDX, through
 * static helpers that overwrite the text and parameters of a caller-supplied SQLiteCommand. Create
 * builds the table and records version 1; Insert checks the name through Select_Name first and
 * only adds it when it is not stored yet. Update rewrites the name of a row chosen by IDX, and
 * every Select variant ends in Select, which copies the first result row into a TypDS.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_INV_HW_Geräte
    {
        #region Tabelle INV_HW_GERAETE

        // CREATE
        public const string TABELLE = "INV_HW_GERAETE";

        public class Feld
        {
            public const string IDX = "IDX";
            /// <summary>
            /// The C# member is Gerät, but the stored column and the value used in SQL and by the
            /// reader is Geraet.
            /// </summary>
            public const string Gerät = "Geraet";
        }

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Only the TEXT type ({1}) is used; an existing table is kept, but the version
                // step below still decides the result.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {1}
                                    )",
                                    TABELLE, Const.Sql.DataType.TEXT, Const.Sql.DataType.ZAHL,
                                    Feld.IDX,
                                    Feld.Gerät
                                    );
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
                // The copy keeps ds intact: Select resets the struct it gets by ref to a default
                // value once the query has run, so a miss would otherwise null Gerät before the
                // insert.
                TypDS dsX = ds;
                bool ok = Select_Name(command, ref dsX);
                // A name already stored counts as success, which keeps names single as long as
                // rows are added through this method.
                if (ok) return true;

                command.CommandText =
                    string.Format(@"INSERT INTO {0} ({1}) VALUES (@geraet)",
                        TABELLE, Feld.Gerät);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@geraet", ds.Gerät ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sets the name of the row whose IDX is ds.IDX, placed into the SQL as a number; an IDX
        /// without a row changes nothing and still gives true.
        /// </summary>
        public static bool Update(SQLiteCommand command, TypDS ds)
        {
            try
            {
                command.CommandText =
                string.Format(@"UPDATE {0} SET 
                                    '{2}'=@geraet  WHERE {1}={3}"
                                    , TABELLE, Feld.IDX
                                    , Feld.Gerät, ds.IDX
                                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@geraet", ds.Gerät ?? string.Empty);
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
            return Tabelle_INV_HW_Geräte.Select(command, ref ds);
        }
        /// <summary>
        /// Exact match on the stored name under SQLite's default case-sensitive comparison; a null
        /// name searches for the empty string.
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref TypDS ds)
        {
            command.CommandText =
                string.Format("SELECT * FROM {0} WHERE {1}=@geraet",
                TABELLE, Feld.Gerät);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@geraet", ds.Gerät ?? string.Empty);
            return Tabelle_INV_HW_Geräte.Select(command, ref ds);
        }
        /// <summary>
        /// Uses the Feld constants as column names; with no row the column access throws and false
        /// is returned after ds has already been reset to default.
        /// </summary>
        public static bool Select(SQLiteCommand command, ref TypDS ds)
        {
            SQLiteDataReader rdr = null;
            try
            {

                rdr = command.ExecuteReader();
                rdr.Read();

                ds = new TypDS();
                ds.IDX = Convert.ToInt32(rdr[Feld.IDX]);
                ds.Gerät = rdr[Feld.Gerät].ToString();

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

        // Delete
        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                // Removes the row with this IDX; zero deleted rows still return true.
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
            public string Gerät;
        }

        #endregion
    }
}
