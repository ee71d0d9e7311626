/*
 * Stores key/value entries that belong to a setting row, one table row per entry, linked through
 * the setting index column. Create builds the table and records version 1, Insert and Update write
 * rows, the select methods read rows back into TabellePaketEinstellungItems objects, and
 * Delete_IdxEinstellung removes them. Every method works on a caller-supplied SQLiteCommand,
 * overwrites its CommandText, and turns any exception into a false return, so callers only see
 * success or failure. Key and value text goes through named parameters, while integer indexes are
 * formatted straight into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_Pakete_EinstellungItems_QUATEREX
    {

        /// <summary>
        /// The table name is read from the resources once, when the class is first used, and every
        /// statement below targets it.
        /// </summary>
        private static String tabelle = SQL_Library.RESOURCE.Resource_Tabellen.Tabelle28_QUATEREX_PAKET_EINSTELLUNG_ITEM;


        /// <summary>
        /// FeldDatentyp: INTEGER,
        /// FeldDatentyp: INTEGER,
        /// FeldDatentyp: TEXT,
        /// FeldDatentyp: TEXT
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            // Any failure, whether in the DDL or in the version record, ends in false. Because of
            // IF NOT EXISTS, a repeat call leaves an existing table and its rows as they are, and
            // only the version step runs again.
            try
            {
                // The first column is the autoincrement key. The setting index takes the number
                // type from the resources, and key and value take the text type.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {1},
                                        {6} {3},
                                        {7} {3}
                                    )",
                                    tabelle,                                                                    //0
                                    RESOURCE.Resource_Main.DataTyp_Zahl,                                        //1
                                    RESOURCE.Resource_Main.DataTyp_JaNein,                                      //2
                                    RESOURCE.Resource_Main.DataTyp_Text,                                        //3
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem00_IDX ,                  //4
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung,       //5
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key,                   //6
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value                  //7 
                                    );
                command.ExecuteNonQuery();

                // Records version 1 for this table. If that fails, Create reports false even
                // though the table has already been created by the statement above.
                if (!Tabelle_Version.SetFirst(command, tabelle, 1, "First")) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool Insert(SQLiteCommand command, Typ.TabellePaketEinstellungItems ds)
        {
            try
            {
                // The command object is shared between calls, so bindings from an earlier
                // statement are removed before @key and @value are added again.
                command.Parameters.Clear();
                // IDX is left out so that SQLite assigns the next autoincrement key. The setting
                // index is written as a quoted literal, so 7 becomes '7' in the statement text.
                command.CommandText = string.Format("INSERT INTO {0} ({1},{2},{3}) VALUES ('{4}',@key,@value)",
                                                   tabelle,                                                                     //0
                                                   RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung,        //1
                                                   RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key,                    //2
                                                   RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value,                  //3
                                                   ds.IDX_Einstellung                                                           //4
                                                   );
                // A null Key or Value is stored as an empty string, so rows written here never
                // hold NULL in these two columns.
                command.Parameters.AddWithValue("@key", ds.Key ?? String.Empty);
                command.Parameters.AddWithValue("@value", ds.Value ?? String.Empty);
                command.ExecuteNonQuery();

                // True only means the statement ran. The new row's IDX is not read back, so a
                // caller that needs it must query again, for example with
                // Select_IdxEinstellungKey.
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Looks up one entry by the setting index and key already set in ds, then overwrites all
        /// four fields of ds with the row found.
        /// </summary>
        public static bool Select_IdxEinstellungKey(SQLiteCommand command, ref Typ.TabellePaketEinstellungItems ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{3}' AND {2}=@key",
                                                    tabelle,                                                                    //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung,       //1
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key,                   //2
                                                    ds.IDX_Einstellung                                                          //3
                                                    );
                command.Parameters.AddWithValue("@key", ds.Key ?? String.Empty);
                reader = command.ExecuteReader();
                // The result of Read is not checked. With no matching row, reading the first
                // column throws, the catch returns false, and ds keeps its old values. With
                // several matches, only the first row the reader returns is used.
                reader.Read();

                ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem00_IDX]);
                ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung]);
                ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key]);
                ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value]);

                // Closing the reader frees the shared command for its next statement. The catch
                // block does the same on the failure path.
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
        /// Appends every entry of the given setting to list. The list is not cleared, so items
        /// already in it stay in front. If an exception occurs partway, rows added so far remain in
        /// the list even though false is returned.
        /// </summary>
        public static bool Select_IdxEinstellung(SQLiteCommand command, int idxEinstellung, ref List<Typ.TabellePaketEinstellungItems> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}'",
                                               tabelle,                                                                     //0
                                               RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung,        //1
                                               idxEinstellung                                                               //2
                                               );
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabellePaketEinstellungItems ds = new Typ.TabellePaketEinstellungItems();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem00_IDX]);
                    ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung]);
                    ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key]);
                    ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value]);

                    list.Add(ds);
                }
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
        /// Finds entries with exactly this value across all settings. A null value is searched as
        /// an empty string, which matches rows that Insert or Update stored from a null Value.
        /// </summary>
        public static bool Select_Value(SQLiteCommand command, String value, ref List<Typ.TabellePaketEinstellungItems> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}=@value",
                                               tabelle,                                                                     //0
                                               RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value                   //1
                                               );
                command.Parameters.AddWithValue("@value", value ?? String.Empty);
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabellePaketEinstellungItems ds = new Typ.TabellePaketEinstellungItems();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem00_IDX]);
                    ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung]);
                    ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key]);
                    ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value]);

                    list.Add(ds);
                }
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
        /// Reads the whole table with no ORDER BY, so the row order is not defined. Each row is
        /// appended to list in the same way as in Select_IdxEinstellung.
        /// </summary>
        public static bool Select_ALL(SQLiteCommand command, ref List<Typ.TabellePaketEinstellungItems> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = string.Format("SELECT * FROM {0}",
                                               tabelle                                                                      //0
                                               );
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabellePaketEinstellungItems ds = new Typ.TabellePaketEinstellungItems();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem00_IDX]);
                    ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung]);
                    ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key]);
                    ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value]);

                    list.Add(ds);
                }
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
        /// Rewrites the setting index, key and value of the row whose IDX equals ds.IDX. IDX itself
        /// is never changed here.
        /// </summary>
        public static bool Update(SQLiteCommand command, Typ.TabellePaketEinstellungItems ds)
        {
            try
            {
                command.Parameters.Clear();
                command.CommandText = string.Format("UPDATE {0} SET '{3}'='{4}', '{5}'=@key, '{6}'=@value WHERE {1}={2}",
                                    tabelle,                                                                     //0
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem00_IDX,                    //1  
                                    ds.IDX,                                                                      //2
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung,        //3
                                    ds.IDX_Einstellung,                                                          //4
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem02_Key,                    //5
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem03_Value                   //6
                                    );
                command.Parameters.AddWithValue("@key", ds.Key ?? String.Empty);
                command.Parameters.AddWithValue("@value", ds.Value ?? String.Empty);
                // The affected-row count is discarded, so an IDX that matches no row still yields
                // true.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Removes all entries of one setting in a single statement and returns true even when
        /// there were none to remove.
        /// </summary>
        public static bool Delete_IdxEinstellung(SQLiteCommand command, int idxEinstellung)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}",
                                                    tabelle,                                                                   //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellungItem01_IDX_Einstellung,      //1
                                                    idxEinstellung                                                             //2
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
