/*
 * Manages a table of named roles with descriptions, keyed by an AUTOINCREMENT index. Create builds
 * the table and optionally records version 1 for it. Insert, Update and the two Delete overloads
 * change rows through the caller's command, Select_Name fetches one role by name, and SelectAll
 * loads all roles, sorted by name, into a DataTable through the connection. Failures come back as
 * false rather than exceptions.
 */
using System;
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    public class Tabelle_Rolle
    {
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // Name and description are TEXT columns without NOT NULL, and there is no unique
                // constraint on the name.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {2},
                                        {6} {2}
                                    )",
                                                    Const.TabelleSql.QUATEREX_ROLLE,
                                                    "INTEGER",
                                                    "TEXT",
                                                    "INT",
                                                    Const.rolleFN.IDX,
                                                    Const.rolleFN.NAME,
                                                    Const.rolleFN.BESCHREIBUNG);
                command.ExecuteNonQuery();

                if (!setFirst)
                    return true;

                if(!Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_ROLLE, 1, "First"))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Insert(SQLiteCommand command, Typ.TabelleRolle ds)
        {
            try
            {
                // Clearing first drops parameters left on the shared command by an earlier call;
                // null values are stored as empty strings.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? string.Empty);
                command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2}) VALUES (@name,@beschreibung)",
                                        Const.TabelleSql.QUATEREX_ROLLE,
                                        Const.rolleFN.NAME,
                                        Const.rolleFN.BESCHREIBUNG);
                
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleRolle ds)
        {
            SQLiteDataReader reader = null;

            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}=@name",
                Const.TabelleSql.QUATEREX_ROLLE,
                Const.rolleFN.NAME);

                reader = command.ExecuteReader();
                reader.Read();
                // ds is replaced by a new object, so the caller's reference ends up on a fresh
                // instance. If no row matches, the indexer throws before this assignment and the
                // caller keeps its old object. With duplicate names only the first row read is
                // returned.
                ds = new Typ.TabelleRolle { IDX = Convert.ToInt32(reader[Const.rolleFN.IDX]) };
                ds.Name         = reader[Const.rolleFN.NAME].ToString();
                ds.Beschreibung = reader[Const.rolleFN.BESCHREIBUNG].ToString();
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
        public static bool SelectAll(SQLiteConnection connection, ref DataTable dt)
        {
            try
            {
                // The adapter builds its own command from the connection, so no prepared command
                // is needed; dt is replaced by a new table named after the database table and
                // filled in name order.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(string.Format("SELECT * FROM {0} ORDER BY {1}", Const.TabelleSql.QUATEREX_ROLLE, Const.rolleFN.NAME), connection);
                dt = new DataTable(Const.TabelleSql.QUATEREX_ROLLE);
                adapter.Fill(dt);
                return true;

            }
            catch
            {
                return false;
            }
        }
        public static bool Update(SQLiteCommand command, Typ.TabelleRolle ds)
        {
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? string.Empty);
                // Name and description are bound as parameters while the key is formatted into the
                // text. If no row has ds.IDX, nothing changes and the method still returns true.
                command.CommandText = string.Format(@"UPDATE {0} SET '{2}'=@name, '{3}'=@beschreibung WHERE {1}={4}", 
                                        Const.TabelleSql.QUATEREX_ROLLE,
                                        Const.rolleFN.IDX, 
                                        Const.rolleFN.NAME, 
                                        Const.rolleFN.BESCHREIBUNG, 
                                        ds.IDX);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        //......................................................................

        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                // Deleting a key that does not exist affects no row and still returns true.
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}", Const.TabelleSql.QUATEREX_ROLLE, Const.rolleFN.IDX, idx);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Delete(SQLiteCommand command, string name)
        {
            try
            {
                // Removes every role with this name, not just the first. A null name becomes an
                // empty string and so matches only roles stored with an empty name.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", name ?? string.Empty);
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}=@name", Const.TabelleSql.QUATEREX_ROLLE, Const.rolleFN.NAME);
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
