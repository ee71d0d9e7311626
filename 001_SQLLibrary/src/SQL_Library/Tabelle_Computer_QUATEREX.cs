/*
 * Creates and maintains a SQLite table of per-computer records, and writes rows into it from
 * either a typed record or a DataRow. Every method works on a caller-supplied SQLiteCommand and
 * overwrites its CommandText; methods that bind values first clear its Parameters, so one command
 * can be reused across calls. The private field-name array fixes the column order that the insert
 * and update statements index into, and AddParameter binds every value as a string. Failures are
 * caught and reported only as a false return, so callers must check the result.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_Computer_QUATEREX
    {
        #region #### Create, Colum ####

        /// <summary>
        /// The CREATE statement is filled by position: {0} is the table name, {1} "TEXT", {2}
        /// "INTEGER", and {4} to {14} are the eleven column names in field-array order. IDX, the
        /// test-change index, the logon index and the selection column get INTEGER; the GUID, INI,
        /// trigger, registry and MAC columns get TEXT. IF NOT EXISTS lets this run against an
        /// existing database without error. No column is declared a key, so the table itself does
        /// not stop two rows from sharing an IDX.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                     {4} {2},
                                     {5} {1},
                                     {6} {1},
                                     {7} {1},
                                     {8} {1},
                                     {9} {1},
                                     {10} {2},
                                     {11} {1},
                                     {12} {1},
                                     {13} {2},
                                     {14} {2}
                                     )",
                Const.TabelleSql.QUATEREX_COMPUTER,
                "TEXT",
                "INTEGER",
                "INT",
                Const.QUATEREX_ComputerFN.IDX,
                Const.QUATEREX_ComputerFN.GUID_LAST_AUFTRAG,
                Const.QUATEREX_ComputerFN.GUID2_LAST_AUFTRAG,
                Const.QUATEREX_ComputerFN.INI_DATEI,
                Const.QUATEREX_ComputerFN.INI_DATEI_LASTCHANGE,
                Const.QUATEREX_ComputerFN.TRIGGER_AUFTRAG,
                Const.QUATEREX_ComputerFN.IDX_GLOBAL_GROUPS_TEST_CHANGE,
                Const.QUATEREX_ComputerFN.WINREG_KEY,
                Const.QUATEREX_ComputerFN.MAC_DEFAULT,
                Const.QUATEREX_ComputerFN.IDX_LOGON_STANDARDBENUTZER,
                Const.QUATEREX_ComputerFN.AUSWAHL);

                command.ExecuteNonQuery();
                // The version entry is written only after the table exists. If it fails, Create
                // returns false even though the table was already created.
                if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_COMPUTER, Const.Tabelle_Version.QUATEREX_COMPUTER.AKTUELL.Version, Const.Tabelle_Version.QUATEREX_COMPUTER.AKTUELL.Info)) return false;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Adds a column only when it is missing. A one-row SELECT of the column serves as a probe:
        /// if it runs, the column exists and true is returned with no change. If it throws for any
        /// reason, ALTER TABLE ADD is tried with the given type instead. If the table itself is
        /// missing, both statements fail and the result is false.
        /// </summary>
        public static bool Colum_ADD(SQLiteCommand command,string colum,string dataTyp)
        {
            SQLiteDataReader f_reader = null;
            try
            {
                command.CommandText = String.Format("SELECT {1} FROM {0} limit 1",Const.TabelleSql.QUATEREX_COMPUTER, colum);
                f_reader = command.ExecuteReader();
                f_reader.Read();
                f_reader.Close();
                f_reader.Dispose();
                return true;
            }
            catch
            {
                try
                {
                    // colum and dataTyp go into the SQL text verbatim, so they must be a valid
                    // column name and SQLite type. Existing rows get NULL in the new column.
                    command.CommandText = String.Format("ALTER TABLE {0} ADD {1} {2}",
                            Const.TabelleSql.QUATEREX_COMPUTER,
                            colum,
                            dataTyp);
                    command.ExecuteNonQuery();
                    return true;
                }
                catch { return false; }
            }
        }


        static private string[] QUATEREX_ComputerFN =
        {
        Const.QUATEREX_ComputerFN.IDX,
        Const.QUATEREX_ComputerFN.GUID_LAST_AUFTRAG,
        Const.QUATEREX_ComputerFN.GUID2_LAST_AUFTRAG,
        Const.QUATEREX_ComputerFN.INI_DATEI,
        Const.QUATEREX_ComputerFN.INI_DATEI_LASTCHANGE,
        Const.QUATEREX_ComputerFN.TRIGGER_AUFTRAG,
        Const.QUATEREX_ComputerFN.IDX_GLOBAL_GROUPS_TEST_CHANGE,
        Const.QUATEREX_ComputerFN.WINREG_KEY,
        Const.QUATEREX_ComputerFN.MAC_DEFAULT,
        Const.QUATEREX_ComputerFN.IDX_LOGON_STANDARDBENUTZER,
        Const.QUATEREX_ComputerFN.AUSWAHL
        };

        /// <summary>
        /// Every value is turned into text before binding: null and DBNull become an empty string,
        /// and a bool becomes "True" or "False". SQLite's INTEGER affinity turns numeric text such
        /// as "5" back into the integer 5 in INTEGER columns.
        /// </summary>
        private static void AddParameter(SQLiteCommand command, string name, object value)
        {
            command.Parameters.AddWithValue(name, Convert.ToString(value));
        }


        #endregion ##############################

        #region #### Insert, Update ####
        /// <summary>
        /// Inserts one row from the typed record, binding ten of the eleven columns. The
        /// registry-key column (index 7) is not named, so the new row holds NULL there. IDX comes
        /// from the record rather than being generated.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleComputer dsComputer)
        {
            try
            {
                command.CommandText = "INSERT INTO " + Const.TabelleSql.QUATEREX_COMPUTER + " ( " +
                QUATEREX_ComputerFN[0] + ", " +
                QUATEREX_ComputerFN[1] + ", " +
                QUATEREX_ComputerFN[2] + ", " +
                QUATEREX_ComputerFN[3] + ", " +
                QUATEREX_ComputerFN[4] + ", " +
                QUATEREX_ComputerFN[5] + ", " +
                QUATEREX_ComputerFN[6] + ", " +
                QUATEREX_ComputerFN[8] + ", " +
                QUATEREX_ComputerFN[9] + ", " +
                QUATEREX_ComputerFN[10] + ") VALUES ( " +
                "@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p8, @p9, @p10);";
                // Clearing drops parameters left on the shared command by an earlier statement, so
                // only this statement's eleven names are bound.
                command.Parameters.Clear();
                AddParameter(command, "@p0", dsComputer.IDX.ToString());
                AddParameter(command, "@p1", dsComputer.GUID_Last_Auftrag);
                AddParameter(command, "@p2", dsComputer.GUID2_Last_Auftrag);
                AddParameter(command, "@p3", dsComputer.INI_Datei);
                AddParameter(command, "@p4", dsComputer.INI_Datei_lastChange.ToString());
                AddParameter(command, "@p5", dsComputer.Trigger_Auftrag);
                AddParameter(command, "@p6", dsComputer.IDX_GLOBAL_GROUPS_TEST_CHANGE.ToString());
                AddParameter(command, "@p8", dsComputer.MAC_Default);
                AddParameter(command, "@p9", dsComputer.IDX_LOGON_STANDARDBENUTZER.ToString());
                // Check is a bool: true becomes 1 and false becomes 0, so the selection column
                // stores the integer 1 or 0.
                AddParameter(command, "@p10", Convert.ToInt32(dsComputer.Check).ToString());
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each value is looked up in the DataRow by the same column name, so the row must contain
        /// every name in the array. Otherwise the lookup throws and false is returned. DBNull cells
        /// are stored as empty strings.
        /// </summary>
        public static bool Insert(SQLiteCommand command, DataRow row)
        {
            try
            {
                // Unlike the typed overload, this includes the registry key.
                command.CommandText = "INSERT INTO " + Const.TabelleSql.QUATEREX_COMPUTER + " ( " +
                QUATEREX_ComputerFN[0] + ", " +
                QUATEREX_ComputerFN[1] + ", " +
                QUATEREX_ComputerFN[2] + ", " +
                QUATEREX_ComputerFN[3] + ", " +
                QUATEREX_ComputerFN[4] + ", " +
                QUATEREX_ComputerFN[5] + ", " +
                QUATEREX_ComputerFN[6] + ", " +
                QUATEREX_ComputerFN[7] + ", " +
                QUATEREX_ComputerFN[8] + ", " +
                QUATEREX_ComputerFN[9] + ", " +
                QUATEREX_ComputerFN[10] + ") VALUES ( " +
                "@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10);";
                command.Parameters.Clear();
                AddParameter(command, "@p0", row[QUATEREX_ComputerFN[0]].ToString());
                AddParameter(command, "@p1", row[QUATEREX_ComputerFN[1]].ToString());
                AddParameter(command, "@p2", row[QUATEREX_ComputerFN[2]].ToString());
                AddParameter(command, "@p3", row[QUATEREX_ComputerFN[3]].ToString());
                AddParameter(command, "@p4", row[QUATEREX_ComputerFN[4]].ToString());
                AddParameter(command, "@p5", row[QUATEREX_ComputerFN[5]].ToString());
                AddParameter(command, "@p6", row[QUATEREX_ComputerFN[6]].ToString());
                AddParameter(command, "@p7", row[QUATEREX_ComputerFN[7]].ToString());
                AddParameter(command, "@p8", row[QUATEREX_ComputerFN[8]].ToString());
                AddParameter(command, "@p9", row[QUATEREX_ComputerFN[9]].ToString());
                AddParameter(command, "@p10", row[QUATEREX_ComputerFN[10]].ToString());
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Rewrites every column except IDX and the registry key for the row whose IDX equals
        /// dsComputer.IDX. That number is formatted straight into the WHERE text; for example, IDX
        /// 12 gives "WHERE &lt;idx column&gt; = 12". If no row has that IDX, nothing changes and
        /// true is still returned; if several rows do, all of them are updated.
        /// </summary>
        public static bool Update(SQLiteCommand command, Typ.TabelleComputer dsComputer)
        {
            try
            {
                command.CommandText = String.Format("UPDATE {0} SET ", Const.TabelleSql.QUATEREX_COMPUTER)
                + String.Format("'{0}' = @p1,", QUATEREX_ComputerFN[1])
                + String.Format("'{0}' = @p2,", QUATEREX_ComputerFN[2])
                + String.Format("'{0}' = @p3,", QUATEREX_ComputerFN[3])
                + String.Format("'{0}' = @p4,", QUATEREX_ComputerFN[4])
                + String.Format("'{0}' = @p5,", QUATEREX_ComputerFN[5])
                + String.Format("'{0}' = @p6,", QUATEREX_ComputerFN[6])
                + String.Format("'{0}' = @p8,", QUATEREX_ComputerFN[8])
                + String.Format("'{0}' = @p9,", QUATEREX_ComputerFN[9])
                + String.Format("'{0}' = @p10", QUATEREX_ComputerFN[10])
                + String.Format(" WHERE {0} = {1}", QUATEREX_ComputerFN[0], dsComputer.IDX);
                command.Parameters.Clear();
                AddParameter(command, "@p1", dsComputer.GUID_Last_Auftrag);
                AddParameter(command, "@p2", dsComputer.GUID2_Last_Auftrag);
                AddParameter(command, "@p3", dsComputer.INI_Datei);
                AddParameter(command, "@p4", dsComputer.INI_Datei_lastChange);
                AddParameter(command, "@p5", dsComputer.Trigger_Auftrag);
                AddParameter(command, "@p6", dsComputer.IDX_GLOBAL_GROUPS_TEST_CHANGE);
                AddParameter(command, "@p8", dsComputer.MAC_Default);
                AddParameter(command, "@p9", dsComputer.IDX_LOGON_STANDARDBENUTZER);
                AddParameter(command, "@p10", Convert.ToInt32(dsComputer.Check));

                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Like the typed Update, but it includes the registry-key column and reads every value
        /// from the row's current version. The WHERE clause also uses the current IDX, so if IDX
        /// was edited in the row, the statement targets the new number, not the stored one.
        /// </summary>
        public static bool Update(SQLiteCommand command, DataRow row)
        {
            try
            {
                command.CommandText = String.Format("UPDATE {0} SET ", Const.TabelleSql.QUATEREX_COMPUTER)
                + String.Format("'{0}' = @p1,", QUATEREX_ComputerFN[1])
                + String.Format("'{0}' = @p2,", QUATEREX_ComputerFN[2])
                + String.Format("'{0}' = @p3,", QUATEREX_ComputerFN[3])
                + String.Format("'{0}' = @p4,", QUATEREX_ComputerFN[4])
                + String.Format("'{0}' = @p5,", QUATEREX_ComputerFN[5])
                + String.Format("'{0}' = @p6,", QUATEREX_ComputerFN[6])
                + String.Format("'{0}' = @p7,", QUATEREX_ComputerFN[7])
                + String.Format("'{0}' = @p8,", QUATEREX_ComputerFN[8])
                + String.Format("'{0}' = @p9,", QUATEREX_ComputerFN[9])
                + String.Format("'{0}' = @p10", QUATEREX_ComputerFN[10])
                + String.Format(" WHERE {0} = {1}", QUATEREX_ComputerFN[0], row[QUATEREX_ComputerFN[0]]);
                command.Parameters.Clear();
                AddParameter(command, "@p1", row[QUATEREX_ComputerFN[1]]);
                AddParameter(command, "@p2", row[QUATEREX_ComputerFN[2]]);
                AddParameter(command, "@p3", row[QUATEREX_ComputerFN[3]]);
                AddParameter(command, "@p4", row[QUATEREX_ComputerFN[4]]);
                AddParameter(command, "@p5", row[QUATEREX_ComputerFN[5]]);
                AddParameter(command, "@p6", row[QUATEREX_ComputerFN[6]]);
                AddParameter(command, "@p7", row[QUATEREX_ComputerFN[7]]);
                AddParameter(command, "@p8", row[QUATEREX_ComputerFN[8]]);
                AddParameter(command, "@p9", row[QUATEREX_ComputerFN[9]]);
                AddParameter(command, "@p10", row[QUATEREX_ComputerFN[10]]);
                command.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Deletes by the IDX as it was before any edits. The Original version is read because a
        /// row marked Deleted no longer exposes its current values, and because an edited IDX would
        /// miss the stored row. A newly added row has no original version, so the lookup throws and
        /// false is returned.
        /// </summary>
        public static bool Delete(SQLiteCommand command, DataRow row)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}",Const.TabelleSql.QUATEREX_COMPUTER,Const.QUATEREX_ComputerFN.IDX,row[Const.QUATEREX_ComputerFN.IDX, DataRowVersion.Original]);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion ############################
    }
}
