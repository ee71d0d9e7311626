/*
 * Keeps a SQLite table of computers through static methods that all work on a SQLiteCommand passed
 * in by the caller. Create builds the table from the column-name array. Insert and Update bind the
 * nine non-key values through AddParameter. Select_Name and Select_All turn rows back into
 * Typ.TabelleComputer objects through Read. Every method overwrites CommandText, and all except
 * Select_All clear the command's parameters before binding their own. The public methods report
 * any error only as a false return, never as an exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Globale Computer-Tabelle des Hardware Guard (HDGuard): Name, Beschreibung, MAC-Adressen und die Indizes
    /// auf Gruppe, Kennwort, Anmeldungen und Freigabe (<see cref="Typ.TabelleComputer"/>).
    /// </summary>
    public class Tabelle_Computer_Global_HDG
    {
        /// <summary>
        /// Spaltennamen nach Position; Insert und Update setzen die Parameter @p1 bis @p9 in dieser Reihenfolge.
        /// </summary>
        static private string[] Global_ComputerFN =
        {
        Const.Global_ComputerFN.IDX,
        Const.Global_ComputerFN.NAME,
        Const.Global_ComputerFN.BESCHREIBUNG,
        Const.Global_ComputerFN.MAC_ADRESSE,
        Const.QUATEREX_ComputerFN.MAC_DEFAULT,
        Const.Global_ComputerFN.IDX_GLOBAL_GROUPS,
        Const.Global_ComputerFN.IDX_GLOBAL_PCW_PWD,
        Const.Global_ComputerFN.IDX_GLOBAL_LOGON_WIN,
        Const.Global_ComputerFN.IDX_GLOBAL_LOGON_REMOTE,
        Const.Global_ComputerFN.IDX_GLOBAL_SHARE
        };

        /// <summary>
        /// The placeholders {3} to {12} take the array entries 0 to 9. {1} gives entries 1 to 4
        /// (name, description and both MAC columns) the TEXT type, and {2} gives the five index
        /// columns 5 to 9 the ZAHL type.
        /// </summary>
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // IF NOT EXISTS lets a second call on an existing table succeed without touching
                // its columns.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                     {3} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                     {4} {1},
                                     {5} {1},
                                     {6} {1},
                                     {7} {1},
                                     {8} {2},
                                     {9} {2},
                                     {10} {2},
                                     {11} {2},
                                     {12} {2}
                                     )",
                Const.TabelleSql.GLOBAL_COMPUTER,
                Const.Sql.DataType.TEXT,
                Const.Sql.DataType.ZAHL,
                Global_ComputerFN[0], Global_ComputerFN[1], Global_ComputerFN[2], Global_ComputerFN[3], Global_ComputerFN[4],
                Global_ComputerFN[5], Global_ComputerFN[6], Global_ComputerFN[7], Global_ComputerFN[8], Global_ComputerFN[9]);
                command.ExecuteNonQuery();

                // With setFirst false the method returns true right after the CREATE and never
                // calls Tabelle_Version.
                if (!setFirst)
                    return true;

                // Records version 1 with the label "First" for this table. If SetFirst fails,
                // Create returns false even though the table now exists.
                if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.GLOBAL_COMPUTER, 1, "First"))
                    return false;

                return true;
            }
            catch
            {
                // Any exception during CREATE or SetFirst ends here and is neither rethrown nor
                // logged.
                return false;
            }
        }

        private static void AddParameter(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            // Clearing first drops parameters left on the shared command by an earlier call.
            command.Parameters.Clear();
            // Null strings are bound as empty strings, so the text columns receive '' rather than
            // NULL.
            command.Parameters.AddWithValue("@p1", ds.Name ?? string.Empty);
            command.Parameters.AddWithValue("@p2", ds.Beschreibung ?? string.Empty);
            command.Parameters.AddWithValue("@p3", ds.MAC_Adresse ?? string.Empty);
            command.Parameters.AddWithValue("@p4", ds.MAC_Default ?? string.Empty);
            command.Parameters.AddWithValue("@p5", ds.IDX_GLOBAL_GROUPS);
            command.Parameters.AddWithValue("@p6", ds.IDX_GLOBAL_PCW_PWD);
            command.Parameters.AddWithValue("@p7", ds.IDX_GLOBAL_LOGON_WIN);
            command.Parameters.AddWithValue("@p8", ds.IDX_GLOBAL_LOGON_REMOTE);
            command.Parameters.AddWithValue("@p9", ds.IDX_GLOBAL_SHARE);
        }

        /// <summary>
        /// Maps the reader's current row by column name. Convert.ToString turns a NULL text column
        /// into an empty string. Convert.ToInt32 throws on a NULL index column, and the caller's
        /// catch turns that into false.
        /// </summary>
        private static Typ.TabelleComputer Read(SQLiteDataReader reader)
        {
            Typ.TabelleComputer ds = new Typ.TabelleComputer();
            ds.IDX = Convert.ToInt32(reader[Global_ComputerFN[0]]);
            ds.Name = Convert.ToString(reader[Global_ComputerFN[1]]);
            ds.Beschreibung = Convert.ToString(reader[Global_ComputerFN[2]]);
            ds.MAC_Adresse = Convert.ToString(reader[Global_ComputerFN[3]]);
            ds.MAC_Default = Convert.ToString(reader[Global_ComputerFN[4]]);
            ds.IDX_GLOBAL_GROUPS = Convert.ToInt32(reader[Global_ComputerFN[5]]);
            ds.IDX_GLOBAL_PCW_PWD = Convert.ToInt32(reader[Global_ComputerFN[6]]);
            ds.IDX_GLOBAL_LOGON_WIN = Convert.ToInt32(reader[Global_ComputerFN[7]]);
            ds.IDX_GLOBAL_LOGON_REMOTE = Convert.ToInt32(reader[Global_ComputerFN[8]]);
            ds.IDX_GLOBAL_SHARE = Convert.ToInt32(reader[Global_ComputerFN[9]]);
            return ds;
        }

        /// <summary>
        /// Der Index wird von AUTOINCREMENT vergeben.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            try
            {
                AddParameter(command, ds);
                // The key column (entry 0) is left out so that AUTOINCREMENT assigns it. ds.IDX is
                // ignored, and ds is not given the new key.
                command.CommandText = string.Format("INSERT INTO {0} ({1},{2},{3},{4},{5},{6},{7},{8},{9}) VALUES (@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9)",
                                                    Const.TabelleSql.GLOBAL_COMPUTER,
                                                    Global_ComputerFN[1], Global_ComputerFN[2], Global_ComputerFN[3], Global_ComputerFN[4], Global_ComputerFN[5],
                                                    Global_ComputerFN[6], Global_ComputerFN[7], Global_ComputerFN[8], Global_ComputerFN[9]);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Überschreibt die Zeile mit ds.IDX.
        /// </summary>
        public static bool Update(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            try
            {
                AddParameter(command, ds);
                // @p0 must be added after AddParameter, because AddParameter clears the parameter
                // list.
                command.Parameters.AddWithValue("@p0", ds.IDX);
                // Matches on entry 0, the key. If no row has ds.IDX, nothing changes and the
                // method still returns true.
                command.CommandText = string.Format("UPDATE {0} SET {1}=@p1,{2}=@p2,{3}=@p3,{4}=@p4,{5}=@p5,{6}=@p6,{7}=@p7,{8}=@p8,{9}=@p9 WHERE {10}=@p0",
                                                    Const.TabelleSql.GLOBAL_COMPUTER,
                                                    Global_ComputerFN[1], Global_ComputerFN[2], Global_ComputerFN[3], Global_ComputerFN[4], Global_ComputerFN[5],
                                                    Global_ComputerFN[6], Global_ComputerFN[7], Global_ComputerFN[8], Global_ComputerFN[9], Global_ComputerFN[0]);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sucht den Computer nach ds.Name. Wird er nicht gefunden, bleibt ds unverändert und false wird zurückgegeben.
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleComputer ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                // A null name is searched as '' and matches only rows whose name is empty.
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}=@name", Const.TabelleSql.GLOBAL_COMPUTER, Global_ComputerFN[1]);
                reader = command.ExecuteReader();
                // Only the first matching row is read, so if several computers share the name, the
                // others are ignored.
                bool found = reader.Read();
                // Because ds is passed by ref, it is replaced by a new object only on a match.
                // Otherwise the caller keeps its original instance.
                if (found)
                    ds = Read(reader);
                // The reader is closed here and in the catch, so it is not left open whichever way
                // the method exits.
                reader.Close();
                reader.Dispose();
                return found;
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
        /// Hängt alle Computer an die Liste an.
        /// </summary>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleComputer> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                // Parameters are not cleared here; the query has no placeholders that would use
                // them.
                command.CommandText = "SELECT * FROM " + Const.TabelleSql.GLOBAL_COMPUTER;
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Rows are appended, so entries already in the list stay. If an error occurs
                    // midway, the rows read so far remain in the list while the method returns
                    // false.
                    list.Add(Read(reader));
                }
                reader.Close();
                reader.Dispose();
                // An empty table also returns true and leaves the list as it was.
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
        /// Löscht alle Computer mit diesem Namen.
        /// </summary>
        public static bool Delete(SQLiteCommand command, string name)
        {
            try
            {
                command.Parameters.Clear();
                // A null name becomes '', which would delete rows with an empty name.
                command.Parameters.AddWithValue("@name", name ?? string.Empty);
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}=@name", Const.TabelleSql.GLOBAL_COMPUTER, Global_ComputerFN[1]);
                // Removes every row with that name. If no row matches, the method still returns
                // true.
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
