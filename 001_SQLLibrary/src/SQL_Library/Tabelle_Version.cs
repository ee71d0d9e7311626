/*
 * Keeps one record per table or view name, holding a version number, the time of the last change
 * and an info text; the other classes' Create methods write theirs through SetFirst. Insert and
 * SetFirst write records with INSERT OR REPLACE, Update changes an existing record, and
 * Select_Name reads one back. The Check methods wrap Select_Name to test for particular names.
 * This table must exist before any other Create writes its record here.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_Version
    {
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // The name is the TEXT primary key, so each name holds at most one record. The
                // version is INTEGER, and the time and info are TEXT.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                                    {1} {6} PRIMARY KEY NOT NULL,   
                                                    {2} {5},                        
                                                    {3} {6},
                                                    {4} {6})",
                                                    Const.TabelleSql.GLOBAL_VERSION,
                                                    Const.Global_Version_FN.NAME,
                                                    Const.Global_Version_FN.VERSION,
                                                    Const.Global_Version_FN.LAST_CHANGE,
                                                    Const.Global_Version_FN.INFO,
                                                    "INTEGER",
                                                    "TEXT");
                command.ExecuteNonQuery();

                if (!setFirst)
                    return true;

                // The version table records itself under its own name with version 2 and info
                // "Change", rather than the defaults the other tables use.
                if (!SetFirst(command, Const.TabelleSql.GLOBAL_VERSION, 2, "Change"))
                    return false;

                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Despite the name, an existing record for this table is overwritten, because Insert uses
        /// INSERT OR REPLACE on the primary key.
        /// </summary>
        public static bool SetFirst(SQLiteCommand command, string nameTabelle, int ver = 1, string info = "First")
        {
            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = nameTabelle;
            ds.Version = ver;
            ds.Info = info;

            if (!Insert(command, ds))
                return false;

            return true;
        }
        public static bool Insert(SQLiteCommand command, Typ.TabelleVersion dsVersion)
        {
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", dsVersion.Name ?? string.Empty);
                command.Parameters.AddWithValue("@info", dsVersion.Info ?? string.Empty);
                // strftime with 'now' gives the current UTC time. The pattern separates hours,
                // minutes and seconds with hyphens, so LAST_CHANGE differs from SQLite's usual
                // time text. The version is formatted in as an integer, while name and info are
                // bound.
                command.CommandText = string.Format(@"INSERT OR REPLACE INTO {0} ({1},{2},{3},{4}) Values(@name,{5},strftime('%Y-%m-%d %H-%M-%S','now'),@info)",
                                                    Const.TabelleSql.GLOBAL_VERSION,
                                                    Const.Global_Version_FN.NAME,
                                                    Const.Global_Version_FN.VERSION,
                                                    Const.Global_Version_FN.LAST_CHANGE,
                                                    Const.Global_Version_FN.INFO,
                                                    dsVersion.Version
                                                    );

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Update(SQLiteCommand command, Typ.TabelleVersion dsVersion)
        {
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", dsVersion.Name ?? string.Empty);
                command.Parameters.AddWithValue("@info", dsVersion.Info ?? string.Empty);
                // Matches by name. When no record has that name, nothing changes and the method
                // still returns true, whereas Insert would create the record.
                command.CommandText = string.Format(@"UPDATE {0} SET 
                                        '{2}'='{5}',
                                        '{3}'=@info,
                                        '{4}'=strftime('%Y-%m-%d %H-%M-%S','now') 
                                    WHERE {1}=@name",
                                                    Const.TabelleSql.GLOBAL_VERSION,
                                                    Const.Global_Version_FN.NAME,
                                                    Const.Global_Version_FN.VERSION,
                                                    Const.Global_Version_FN.INFO,
                                                    Const.Global_Version_FN.LAST_CHANGE,
                                                    dsVersion.Version
                                                    );
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleVersion dsVersion)
        {
            SQLiteDataReader reader = null;

            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", dsVersion.Name ?? string.Empty);
                command.CommandText = "SELECT * FROM  " + Const.TabelleSql.GLOBAL_VERSION + " WHERE " + Const.Global_Version_FN.NAME + "=@name";
                reader = command.ExecuteReader();
                // With no record for the name, the first column access throws and false is
                // returned; the Check methods rely on this to test whether a record exists.
                reader.Read();
                dsVersion.Name = Convert.ToString(reader[Const.Global_Version_FN.NAME]);
                dsVersion.Version = Convert.ToInt32(reader[Const.Global_Version_FN.VERSION]);
                dsVersion.LastChange = Convert.ToString(reader[Const.Global_Version_FN.LAST_CHANGE]);
                dsVersion.Info = Convert.ToString(reader[Const.Global_Version_FN.INFO]);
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
        //..............................................................
        public static bool Check_TabelleGlobalVersion(SQLiteCommand command)
        {
            Typ.TabelleVersion dsVersion = new Typ.TabelleVersion();
            dsVersion.Name = Const.TabelleSql.GLOBAL_VERSION;

            // True only when the version table holds a record about itself, which Create writes
            // when setFirst is true.
            return Select_Name(command, ref dsVersion);
            
        }
        public static bool Check_TabelleQuaterexGlobal(SQLiteCommand command)
        {
            Typ.TabelleVersion dsVersion = new Typ.TabelleVersion();
            dsVersion.Name = Const.TabelleSql.QUATEREX_GLOBAL;

            return Select_Name(command, ref dsVersion);
        }
        /// <summary>
        /// Returns the version stored under the name "DB_TYP", or -1 when that record is missing or
        /// cannot be read.
        /// </summary>
        public static int Check_Typ(SQLiteCommand command)
        {
            Typ.TabelleVersion dsVersion = new Typ.TabelleVersion();
            dsVersion.Name = "DB_TYP";

            if (!Select_Name(command, ref dsVersion))
                return -1;

            return dsVersion.Version;
        }
        

    }
}
