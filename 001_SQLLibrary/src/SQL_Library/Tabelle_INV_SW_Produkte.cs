/*
 * Maps rows of the INV_SW_PRODUKTE SQLite table onto TypDS; each row is a name and version pair
 * with an IDX key. Insert asks Select_NameVersion first and skips pairs that are already stored.
 * Select_Idx and Select_NameVersion only prepare CommandText and parameters on the caller's
 * command and then hand it to Select, which reads the first result row into ds. Select_All reads
 * the whole table into a list through a data adapter. Errors anywhere come back as false.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_INV_SW_Produkte
    {
        public const string TABELLE = "INV_SW_PRODUKTE";

        public class Feld
        {
            public const string IDX = "IDX";
            public const string Name = "Name";
            public const string Version = "Version";

        }

        /// <summary>
        /// IDX is assigned by SQLite on insert; Name and Version are stored as TEXT.
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public string Name;
            public string Version;
        }


        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // The table is IDX key plus Name and Version as TEXT ({1}); INTEGER is passed as
                // {2} but no column takes it.
                command.CommandText = string.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                                    "(" +
                                                        "{3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                                        "{4} {1}," +
                                                        "{5} {1}" +
                                                    ")",
                                                    TABELLE, "TEXT", "INTEGER", 
                                                    Feld.IDX, Feld.Name, Feld.Version);
                command.ExecuteNonQuery();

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
                // Select_NameVersion replaces its ref argument with the stored row, so it gets a
                // copy and ds stays as given.
                TypDS dsCheck = ds;
                // An existing pair ends the call with true, so the caller gets true for a new and
                // an existing product alike and no IDX in either case; Select_NameVersion returns
                // that IDX afterwards.
                if (Select_NameVersion(command, ref dsCheck) == true)
                {
                    return true;
                }

                command.CommandText = string.Format("INSERT INTO {0} ({1}, {2}) VALUES (@Name, @Version)",
                                                    TABELLE,
                                                    Feld.Name,
                                                    Feld.Version);
                // The lookup left @Name and @Version bound on the command, so they are cleared and
                // bound again with the same values for the insert.
                command.Parameters.Clear();
                // Null is stored as empty text, the same way Select_NameVersion binds null, so a
                // product inserted with a null Version is found again by a lookup with a null
                // Version.
                command.Parameters.AddWithValue("@Name", ds.Name ?? string.Empty);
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
                // Sets Name and Version on the row whose IDX equals ds.IDX; for ds.IDX = 6 the
                // clause is WHERE IDX=6, and a missing key changes nothing but still returns true.
                command.CommandText = string.Format("UPDATE {0} SET " +
                                                    "'{2}'=@Name, " +
                                                    "'{3}'=@Version" +
                                                    "  WHERE {1}={4}",
                                                    TABELLE,
                                                    Feld.IDX,

                                                    Feld.Name,
                                                    Feld.Version,

                                                    ds.IDX);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", ds.Name ?? string.Empty);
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
        /// Only ds.IDX is read; on success ds becomes the stored row.
        /// </summary>
        public static bool Select_Idx(SQLiteCommand command, ref TypDS ds)
        {                        
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}'",
                                                TABELLE,
                                                Feld.IDX,

                                                ds.IDX);
            return Select(command, ref ds);
        }


        public static bool Select_NameVersion(SQLiteCommand command, ref TypDS ds)
        {
            // Matches both texts exactly; SQLite's default = on TEXT is case sensitive, so "Tool"
            // and "tool" count as different products.
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}=@Name AND {2}=@Version",
                                                TABELLE,
                                                Feld.Name,
                                                Feld.Version);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Name", ds.Name ?? string.Empty);
            command.Parameters.AddWithValue("@Version", ds.Version ?? string.Empty);
            return Select(command, ref ds);
        }


        /// <summary>
        /// Appends every row to list without clearing it; rows added before a failing row remain
        /// when false is returned.
        /// </summary>
        public static bool Select_All(SQLiteConnection connection, ref List<TypDS> list)
        {
            try
            {
                string sqlAbfrage = String.Format("SELECT * FROM {0}",
                                                    TABELLE);

                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable table = new DataTable();
                adapter.Fill(table);
                foreach (DataRow dataRow in table.Rows)
                {
                    TypDS ds = new TypDS();
                    ds.IDX = Convert.ToInt32(dataRow[Feld.IDX]);
                    ds.Name = Convert.ToString(dataRow[Feld.Name]);
                    ds.Version = Convert.ToString(dataRow[Feld.Version]);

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
        /// Runs the CommandText the caller prepared and copies the first row into ds. With no row,
        /// the reads fail, the catch returns false, and ds has already been reset to defaults.
        /// </summary>
        public static bool Select(SQLiteCommand command, ref TypDS ds)
        {
            SQLiteDataReader reader = null;

            try
            {
                reader = command.ExecuteReader();
                reader.Read();

                ds = new TypDS();
                ds.IDX = Convert.ToInt32(reader[Feld.IDX]);
                // ToString on a NULL column gives an empty string instead of throwing.
                ds.Name = reader[Feld.Name].ToString();
                ds.Version = reader[Feld.Version].ToString();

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


        /// <summary>
        /// Removes the product with the given IDX key; returns true whether or not a row matched.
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
    }
}
