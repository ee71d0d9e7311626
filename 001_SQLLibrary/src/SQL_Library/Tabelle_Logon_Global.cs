/*
 * Keeps a table of user, password and domain records. Create builds it and seeds a placeholder row
 * with key 0, Insert adds records under new keys, and the two Select methods copy one stored row
 * into the caller's object. Every method works on a command supplied by the caller, usually one
 * bound to a transaction by SQL_Main.Transaction_Begin, and returns false instead of throwing.
 * Unless setFirst is false, Create also records the table through Tabelle_Version.SetFirst.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_Logon_Global
    {
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // Both statements run in one call. The table is created only if it is missing, but
                // INSERT OR REPLACE rewrites row 0 with empty strings on every call, so running
                // Create again clears any values stored in that row.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                            {1} INTEGER PRIMARY KEY AUTOINCREMENT,
                                            {2} {5} NOT NULL,
                                            {3} {5} NOT NULL,
                                            {4} {5}
                                       );
                                       INSERT OR REPLACE INTO {0} ({1},{2},{3},{4}) Values(0,'','','')",
                                                    Const.TabelleSql.GLOBAL_LOGON,
                                                    Const.Global_Logon_FN.IDX,
                                                    Const.Global_Logon_FN.USER,
                                                    Const.Global_Logon_FN.PASSWORD,
                                                    Const.Global_Logon_FN.DOMAIN,
                                                    "TEXT");

                command.ExecuteNonQuery();

                if (!setFirst)
                    return true;

                // Writes version 1 with info "First" for this table. If the version table does not
                // exist yet, this returns false after the logon table has already been created.
                if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.GLOBAL_LOGON, 1, "First"))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Insert(SQLiteCommand command, Typ.TabelleLogon dsLogon)
        {
            try
            {
                // Parameters are cleared because the same command is reused across calls. Null
                // fields become empty strings, which keeps the NOT NULL columns satisfied, and
                // AUTOINCREMENT assigns the key.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@user", dsLogon.User ?? string.Empty);
                command.Parameters.AddWithValue("@password", dsLogon.Password ?? string.Empty);
                command.Parameters.AddWithValue("@domain", dsLogon.Domain ?? string.Empty);
                command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2},{3}) VALUES (@user,@password,@domain)",
                                                    Const.TabelleSql.GLOBAL_LOGON,
                                                    Const.Global_Logon_FN.USER,
                                                    Const.Global_Logon_FN.PASSWORD,
                                                    Const.Global_Logon_FN.DOMAIN);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleLogon dsLogon)
        {
            SQLiteDataReader reader = null;

            try
            {
                // The key is written as a quoted literal; the key column's integer affinity turns
                // '0' into 0 before comparing, so IDX 0 returns the placeholder row with three
                // empty strings.
                command.CommandText = string.Format(@"SELECT * FROM  {0} WHERE {1} = '{2}'", 
                                                Const.TabelleSql.GLOBAL_LOGON, 
                                                Const.Global_Logon_FN.IDX, 
                                                dsLogon.IDX);
                reader = command.ExecuteReader();
                // When no row matches, Read returns false and the first column access throws, so
                // the catch returns false before any field of dsLogon changes.
                reader.Read();
                dsLogon.IDX = Convert.ToInt32(reader[Const.Global_Logon_FN.IDX]);
                dsLogon.User = Convert.ToString(reader[Const.Global_Logon_FN.USER]);
                dsLogon.Password = Convert.ToString(reader[Const.Global_Logon_FN.PASSWORD]);
                dsLogon.Domain = Convert.ToString(reader[Const.Global_Logon_FN.DOMAIN]);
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
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleLogon ds)
        {
            SQLiteDataReader reader = null;

            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@user", ds.User ?? string.Empty);
                command.Parameters.AddWithValue("@password", ds.Password ?? string.Empty);
                command.Parameters.AddWithValue("@domain", ds.Domain ?? string.Empty);
                // All three values must match exactly. The table has no unique constraint, so with
                // duplicates only the first row read is copied, key included.
                command.CommandText = string.Format(@"SELECT * FROM  {0} WHERE {1} =@user AND {2} =@password AND {3} =@domain",
                                                Const.TabelleSql.GLOBAL_LOGON,
                                                Const.Global_Logon_FN.USER,
                                                Const.Global_Logon_FN.PASSWORD,
                                                Const.Global_Logon_FN.DOMAIN);
                reader = command.ExecuteReader();
                reader.Read();
                ds.IDX = Convert.ToInt32(reader[Const.Global_Logon_FN.IDX]);
                ds.User = Convert.ToString(reader[Const.Global_Logon_FN.USER]);
                ds.Password = Convert.ToString(reader[Const.Global_Logon_FN.PASSWORD]);
                ds.Domain = Convert.ToString(reader[Const.Global_Logon_FN.DOMAIN]);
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

    }
}
