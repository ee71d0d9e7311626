/*
 * Stores share entries in the table named by Const.TabelleSql.GLOBAL_SHARE: a name, a user, a
 * password and a packages text (Pakete), carried as TabelleShare values from Typ. Every method
 * takes a caller-supplied SQLiteCommand and overwrites its text and parameters. Rows are added
 * with an auto-numbered or a caller-chosen IDX, found by IDX, by name or by all four texts
 * together, and changed or removed by IDX. Name and packages are compared ignoring case, while
 * user and password must match exactly.
 */
using System;
using System.Data.SQLite;
using static SQL_Library.Const;
using static SQL_Library.Typ;

namespace SQL_Library
{
    public class Tabelle_Share_Global
    {
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Name, user and password are NOT NULL and packages may be NULL; all four use the
                // TEXT type ({6}). Nothing makes names unique, so several rows may carry the same
                // name.
                command.CommandText = String.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                     (
                                        {1} INTEGER PRIMARY KEY AUTOINCREMENT,
                                        {2} {6} NOT NULL,
                                        {3} {6} NOT NULL,
                                        {4} {6} NOT NULL ,
                                        {5} {6} 
                                     )",
                                    Const.TabelleSql.GLOBAL_SHARE,
                                    Const.Global_Share_FN.IDX,
                                    Const.Global_Share_FN.NAME,
                                    Const.Global_Share_FN.USER,
                                    Const.Global_Share_FN.PASSWORD,
                                    Const.Global_Share_FN.PAKETE,
                                    Const.Sql.DataType.TEXT);
                command.ExecuteNonQuery();
                #region Version Speichern

                bool ok = Tabelle_Version.SetFirst(command,
                    TabelleSql.GLOBAL_SHARE,
                    1,
                    "First");
                if (!ok) return false;

                #endregion
                return true;
            }
            catch { return false; }
        }

        public static bool Insert_Idx(SQLiteCommand command, TabelleShare dsShare)
        {
            try
            {
                // Uses dsShare.IDX as the primary key instead of letting SQLite number the row; an
                // IDX already taken violates the key and gives false. Format indexes {2} to {5}
                // list name, packages, user and password in the same order as the bound values.
                command.CommandText =
                    string.Format(@"INSERT INTO {0} ({1},{2},{3},{4},{5}) VALUES ('{6}',@name,@pakete,@user,@password)",
                        Const.TabelleSql.GLOBAL_SHARE,
                        Const.Global_Share_FN.IDX,
                        Const.Global_Share_FN.NAME,
                        Const.Global_Share_FN.PAKETE,
                        Const.Global_Share_FN.USER,
                        Const.Global_Share_FN.PASSWORD,
                        dsShare.IDX
                        );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", dsShare.Name ?? string.Empty);
                command.Parameters.AddWithValue("@pakete", dsShare.Pakete ?? string.Empty);
                command.Parameters.AddWithValue("@user", dsShare.User ?? string.Empty);
                command.Parameters.AddWithValue("@password", dsShare.Password ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        public static bool Insert(SQLiteCommand command, TabelleShare dsShare)
        {
            try
            {
                // Null fields become empty strings, so the NOT NULL rules never reject a row, and
                // no existing entry is checked first, so the same data can be inserted twice.
                command.CommandText =
                    string.Format(@"INSERT INTO {0} ({1},{2},{3},{4}) VALUES (@name,@pakete,@user,@password)",
                        Const.TabelleSql.GLOBAL_SHARE,
                        Const.Global_Share_FN.NAME,
                        Const.Global_Share_FN.PAKETE,
                        Const.Global_Share_FN.USER,
                        Const.Global_Share_FN.PASSWORD
                        );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", dsShare.Name ?? string.Empty);
                command.Parameters.AddWithValue("@pakete", dsShare.Pakete ?? string.Empty);
                command.Parameters.AddWithValue("@user", dsShare.User ?? string.Empty);
                command.Parameters.AddWithValue("@password", dsShare.Password ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        public static bool Select(SQLiteCommand command, ref TabelleShare ds)
        {
            SQLiteDataReader rdr = null;
            try
            {
                // Name and packages are compared through UPPER on both sides, user and password
                // exactly. SQLite's built-in UPPER folds only ASCII letters, so names differing
                // only in the case of letters such as umlauts count as different. A row whose
                // packages column is NULL never matches, because UPPER(NULL) compared with
                // anything is not true.
                command.CommandText =
                    string.Format(@"SELECT * FROM {0} 
                                        WHERE 
                                        UPPER({1}) = UPPER(@name) AND
                                        {2} = @user AND
                                        {3} = @password AND
                                        UPPER({4}) = UPPER(@pakete)
                                        ",
                        Const.TabelleSql.GLOBAL_SHARE,
                        Const.Global_Share_FN.NAME,
                        Const.Global_Share_FN.USER,
                        Const.Global_Share_FN.PASSWORD,
                        Const.Global_Share_FN.PAKETE
                        );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@user", ds.User ?? string.Empty);
                command.Parameters.AddWithValue("@password", ds.Password ?? string.Empty);
                command.Parameters.AddWithValue("@pakete", ds.Pakete ?? string.Empty);
                rdr = command.ExecuteReader();
                rdr.Read();

                // On a hit ds gets the IDX and the stored spelling of each field; on a miss this
                // line throws first, so ds stays as it was and false is returned.
                ds.IDX = Convert.ToInt32(rdr[Const.Global_Share_FN.IDX]);
                ds.Name = Convert.ToString(rdr[Const.Global_Share_FN.NAME]);
                ds.Pakete = Convert.ToString(rdr[Const.Global_Share_FN.PAKETE]);
                ds.User = Convert.ToString(rdr[Const.Global_Share_FN.USER]);
                ds.Password = Convert.ToString(rdr[Const.Global_Share_FN.PASSWORD]);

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

        public static bool Select_Idx(SQLiteCommand command, ref TabelleShare dsShare)
        {
            SQLiteDataReader rdr = null;
            try
            {
                command.CommandText =
                    string.Format(@"SELECT * FROM  {0} WHERE {1}='{2}'",
                        Const.TabelleSql.GLOBAL_SHARE,
                        Const.Global_Share_FN.IDX,
                        dsShare.IDX
                        );
                rdr = command.ExecuteReader();
                rdr.Read();

                // Unlike Select and Select_Name, dsShare is replaced by a new TabelleShare after
                // Read and before the columns are read, so a missing IDX returns false with
                // dsShare reset to defaults rather than left unchanged.
                dsShare = new TabelleShare();
                dsShare.IDX = Convert.ToInt32(rdr[Const.Global_Share_FN.IDX]);
                dsShare.Name = Convert.ToString(rdr[Const.Global_Share_FN.NAME]);
                dsShare.Pakete = Convert.ToString(rdr[Const.Global_Share_FN.PAKETE]);
                dsShare.User = Convert.ToString(rdr[Const.Global_Share_FN.USER]);
                dsShare.Password = Convert.ToString(rdr[Const.Global_Share_FN.PASSWORD]);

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

        public static bool Select_Name(SQLiteCommand command, ref TabelleShare ds)
        {
            SQLiteDataReader rdr = null;
            try
            {
                // Case-insensitive name lookup; since names are not unique, only the first row
                // SQLite returns is read and any others are ignored.
                command.CommandText =
                    string.Format(@"SELECT * FROM  {0} WHERE UPPER({1}) =UPPER(@name)",
                        Const.TabelleSql.GLOBAL_SHARE,
                        Const.Global_Share_FN.NAME
                        );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                rdr = command.ExecuteReader();
                rdr.Read();

                ds.IDX = Convert.ToInt32(rdr[Const.Global_Share_FN.IDX]);
                ds.Name = Convert.ToString(rdr[Const.Global_Share_FN.NAME]);
                ds.Pakete = Convert.ToString(rdr[Const.Global_Share_FN.PAKETE]);
                ds.User = Convert.ToString(rdr[Const.Global_Share_FN.USER]);
                ds.Password = Convert.ToString(rdr[Const.Global_Share_FN.PASSWORD]);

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

        public static bool Update(SQLiteCommand command, TabelleShare dsShare)
        {
            try
            {
                // Overwrites all four text columns of the row with dsShare.IDX, whose value is
                // placed into the SQL as a number; SQLite takes the single-quoted column names in
                // the SET list as identifiers. Null fields become empty strings.
                command.CommandText =
                    "UPDATE " + Const.TabelleSql.GLOBAL_SHARE +
                    " SET '" + Const.Global_Share_FN.NAME + "' = @name" +
                    ",'" + Const.Global_Share_FN.PAKETE + "' = @pakete" +

                    ",'" + Const.Global_Share_FN.USER + "' = @user" +
                    ",'" + Const.Global_Share_FN.PASSWORD + "' = @password" +
                    " WHERE " + Const.Global_Share_FN.IDX + " = " + dsShare.IDX.ToString();
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", dsShare.Name ?? string.Empty);
                command.Parameters.AddWithValue("@pakete", dsShare.Pakete ?? string.Empty);
                command.Parameters.AddWithValue("@user", dsShare.User ?? string.Empty);
                command.Parameters.AddWithValue("@password", dsShare.Password ?? string.Empty);

                // The number of changed rows is not checked, so an IDX without a row still gives
                // true.
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                // Removes the entry with this IDX; an unknown IDX deletes nothing and still
                // returns true.
                command.CommandText =
                     string.Format(@"DELETE FROM {0} WHERE {1}={2}",
                     Const.TabelleSql.GLOBAL_SHARE,
                     Const.Global_Share_FN.IDX, idx
                         );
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
