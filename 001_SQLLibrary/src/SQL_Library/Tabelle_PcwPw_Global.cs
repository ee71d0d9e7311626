/*
 * Manages a table of unique password texts named by Const.TabelleSql.GLOBAL_PCW_PWD, with rows
 * carried as TabelleKennwort values from Typ. Create builds the table and puts in a row with IDX 0
 * and an empty password; the version is recorded only when first is true. The static select
 * methods fill a caller's TabelleKennwort either by IDX or by exact password text, and an instance
 * method repeats the IDX lookup.
 */
using System;
using System.Data.SQLite;
using static SQL_Library.Const;
using static SQL_Library.Typ;

namespace SQL_Library
{
    public class Tabelle_PcwPw_Global
    {
        public static bool Create(SQLiteCommand command, bool first = true)
        {
            try
            {
                // The CREATE and the INSERT OR REPLACE run as one batch. Since IDX is the key and
                // the password column is UNIQUE, the replace deletes any row clashing on IDX 0 or
                // on the empty password and writes (0, ''), so calling Create again resets row 0
                // to an empty password.
                command.CommandText = String.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                            {1} INTEGER PRIMARY KEY AUTOINCREMENT,
                                            {2} {3} NOT NULL UNIQUE
                                    );
                                    INSERT OR REPLACE INTO {0} ({1},{2}) Values(0,'')",
                                    Const.TabelleSql.GLOBAL_PCW_PWD,
                                    Const.Global_PcwPwd_FN.IDX,
                                    Const.Global_PcwPwd_FN.PASSWORD,
                                    Const.Sql.DataType.TEXT
                                    );

                command.ExecuteNonQuery();

                // With first false only the table and row 0 are set up and the version table is
                // left alone.
                if (!first) return true;

                #region Version Speichern

                bool ok = Tabelle_Version.SetFirst(command,
                    TabelleSql.GLOBAL_PCW_PWD,
                    1,
                    "First");
                if (!ok) return false;

                #endregion
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The new password gets the next IDX. A text already stored breaks the UNIQUE rule, the
        /// insert throws and false is returned; a null password becomes the empty string, which
        /// clashes with row 0 from Create.
        /// </summary>
        public static bool Insert(SQLiteCommand command,
            TabelleKennwort dsPcwPwd)
        {
            try
            {
                command.CommandText =
                "INSERT INTO " + Const.TabelleSql.GLOBAL_PCW_PWD +
                " ( " + Const.Global_PcwPwd_FN.PASSWORD +
                ") VALUES ( " +
                                     "@password" +
                                     ");";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@password", dsPcwPwd.Password ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }

        }

        /// <summary>
        /// Writes into the caller's ds without building a new record first; on a miss the column
        /// access throws before any field is set, so ds keeps its previous values and false comes
        /// back.
        /// </summary>
        public static bool Select_Idx(SQLiteCommand command, ref TabelleKennwort ds)
        {

            SQLiteDataReader rdr = null;
            try
            {
                command.CommandText =
                    string.Format(@"SELECT * FROM  {0} WHERE {1} ='{2}'",
                        Const.TabelleSql.GLOBAL_PCW_PWD,
                        Const.Global_PcwPwd_FN.IDX,
                        ds.IDX);
                rdr = command.ExecuteReader();
                rdr.Read();



                ds.IDX = Convert.ToInt32(rdr[Const.Global_PcwPwd_FN.IDX]);
                ds.Password = Convert.ToString(rdr[Const.Global_PcwPwd_FN.PASSWORD]);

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
        /// Looks up by exact password text under SQLite's default case-sensitive comparison and
        /// fills in its IDX; the UNIQUE column means at most one row can match.
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref TabelleKennwort ds)
        {

            SQLiteDataReader rdr = null;
            try
            {
                command.CommandText =
                    string.Format(@"SELECT * FROM  {0} WHERE {1} =@password",
                        Const.TabelleSql.GLOBAL_PCW_PWD,
                        Const.Global_PcwPwd_FN.PASSWORD);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@password", ds.Password ?? string.Empty);
                rdr = command.ExecuteReader();
                rdr.Read();


                ds.IDX = Convert.ToInt32(rdr[Const.Global_PcwPwd_FN.IDX]);
                ds.Password = Convert.ToString(rdr[Const.Global_PcwPwd_FN.PASSWORD]);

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
        /// Instance copy of Select_Idx with the same query and the same result on a miss; it needs
        /// an object of this class although it uses no instance state.
        /// </summary>
        public bool PcwPwdGlobal_Select_Idx(
            SQLiteCommand command,
            ref TabelleKennwort dsPcwPwd)
        {

            SQLiteDataReader rdr = null;
            try
            {
                command.CommandText =
                    string.Format(@"SELECT * FROM  {0} WHERE {1} ='{2}'",
                        Const.TabelleSql.GLOBAL_PCW_PWD,
                        Const.Global_PcwPwd_FN.IDX,
                        dsPcwPwd.IDX);
                rdr = command.ExecuteReader();
                rdr.Read();

                dsPcwPwd.IDX = Convert.ToInt32(rdr[Const.Global_PcwPwd_FN.IDX]);
                dsPcwPwd.Password = Convert.ToString(rdr[Const.Global_PcwPwd_FN.PASSWORD]);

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
    }
}
