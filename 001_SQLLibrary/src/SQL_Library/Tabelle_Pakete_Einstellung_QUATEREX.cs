/*
 * Stores settings grouped by package: each row holds a package index, a name, a description and a
 * flag that marks the package's standard setting, written as 0 or 1. Create builds the table and
 * records version 1. Insert, Update and the two Set_ methods write rows, most select methods fill
 * TabellePaketEinstellung objects, and the Delete_ methods remove rows. Every method takes a
 * shared SQLiteCommand, overwrites its CommandText, and turns any exception into false. Name and
 * description go through parameters, while indexes and the flag are formatted into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_Pakete_Einstellung_QUATEREX
    {
        /// <summary>
        /// The table name is read from the resources once, when the class is first used. All
        /// statements in this class except Select_IdxPage use it with the setting column names.
        /// </summary>
        private static String tabelle = RESOURCE.Resource_Tabellen.Tabelle27_QUATEREX_PAKET_EINSTELLUNG;

        /// <summary>
        /// FeldDatentyp: INTEGER,
        /// FeldDatentyp: INTEGER,
        /// FeldDatentyp: TEXT,
        /// FeldDatentyp: TEXT,
        /// FeldDatentyp: INTEGER TRUE OR FALSE
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            // Exceptions from the DDL or the version step all end in false. IF NOT EXISTS makes a
            // repeat call leave existing rows untouched.
            try
            {
                // The flag column takes the DataTyp_JaNein type from the resources, the package
                // index takes the number type, and name and description take the text type.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {1},
                                        {6} {3},
                                        {7} {3},
                                        {8} {2}
                                    )",
                                    tabelle,                                                        //0
                                    RESOURCE.Resource_Main.DataTyp_Zahl,                            //1
                                    RESOURCE.Resource_Main.DataTyp_JaNein,                          //2
                                    RESOURCE.Resource_Main.DataTyp_Text,                            //3
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX ,           //4
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,      //5
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name,           //6
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung,   //7   
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard    //8
                                    );
                command.ExecuteNonQuery();

                // Records version 1 for this table. A false result here makes Create return false
                // even though the table already exists.
                if (!Tabelle_Version.SetFirst(command, tabelle, 1, "First")) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool Insert(SQLiteCommand command, Typ.TabellePaketEinstellung ds)
        {
            try
            {
                // Clears bindings left on the shared command by an earlier call before @name and
                // @beschreibung are added.
                command.Parameters.Clear();
                // IDX is left out so that SQLite assigns it. The flag is written as
                // Convert.ToInt32(ds.Standard), so true becomes '1' and false becomes '0'. The
                // package index is quoted the same way, so package 4 becomes '4'.
                command.CommandText = string.Format("INSERT INTO {0} ({1},{2},{3},{4}) VALUES ('{5}',@name,@beschreibung,'{6}')",
                                                   tabelle,                                                 //0
                                                   RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,              //1
                                                   RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name,                   //2
                                                   RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung,           //3
                                                   RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard,           //4
                                                   ds.IDX_Paket,                                                            //5
                                                   Convert.ToInt32(ds.Standard)                                             //6
                                                   );
                // A null name or description is stored as an empty string. This matters for
                // Select_Name and Select_IdxPaketName, which also bind null as an empty string.
                command.Parameters.AddWithValue("@name", ds.Name ?? String.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? String.Empty);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Loads the row whose IDX equals ds.IDX into ds. Only ds.IDX needs to be set beforehand,
        /// and every other field is overwritten.
        /// </summary>
        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}'",
                                                    tabelle,                                //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX,    //1
                                                    ds.IDX                                 //2
                                                    );
                reader = command.ExecuteReader();
                // Read is not checked. If no row has this IDX, reading a column throws, the catch
                // returns false, and ds keeps its previous values.
                reader.Read();

                ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung]);
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard]);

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
        /// Finds a setting by name alone, across all packages. If several packages use the same
        /// name, the first row the reader returns fills ds.
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}=@name",
                                                    tabelle,                                //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name    //1
                                                    );
                command.Parameters.AddWithValue("@name", ds.Name ?? String.Empty);
                reader = command.ExecuteReader();
                // With no match, the column read below throws and the method returns false.
                reader.Read();

                ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung]);
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard]);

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
        /// Appends the settings of one package to list without clearing it. Rows with the flag set
        /// come first, because DESC puts 1 before 0, and then rows are sorted by name. For example,
        /// B(0), A(0), C(1) come back as C, A, B.
        /// </summary>
        public static bool Select_IdxPaket(SQLiteCommand command, int idxPaket, ref List<Typ.TabellePaketEinstellung> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}' ORDER BY {3} DESC, {4}",
                                               tabelle,                                                             //0
                                               RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,                          //1
                                               idxPaket,                                                         //2
                                               RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard,                           //3
                                               RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name                                //4
                                               );
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabellePaketEinstellung ds = new Typ.TabellePaketEinstellung();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX]);
                    ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket]);
                    ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name]);
                    ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung]);
                    ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard]);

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


        public static bool Select_IdxPage(SQLiteCommand command, int idxPage, ref List<Typ.TabelleDialogControl> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}'",
                                               tabelle,                                                             //0
                                               RESOURCE.Resource_FeldnamenDialog.DialogControl01_IDX_Page,                 //1
                                               idxPage                                                                  //2
                                               );
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabelleDialogControl ds = new Typ.TabelleDialogControl();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl00_IDX]);
                    ds.IDX_Page = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl01_IDX_Page]);
                    ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl02_Name]);
                    ds.Section = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl04_Section]);
                    ds.Typ = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl03_Typ]);
                    ds.Left = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl05_Left]);
                    ds.Top = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl06_Top]);
                    ds.Width = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl07_Width]);
                    ds.Height = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl08_Height]);
                    ds.Hint = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl09_Hint]);
                    ds.Caption = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl10_Caption]);
                    ds.Items = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl12_Items]);
                    ds.DialogTitle = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl13_DialogTitle]);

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
        /// Looks up a setting by both the package index and the name set in ds, then fills ds from
        /// the first match. Unlike Select_Name, a name used in other packages cannot be returned
        /// here.
        /// </summary>
        public static bool Select_IdxPaketName(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{3}' AND {2}=@name",
                                                    tabelle,                                                      //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,   //1
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name,        //2
                                                    ds.IDX_Paket                                                  //3
                                                    );
                command.Parameters.AddWithValue("@name", ds.Name ?? String.Empty);
                reader = command.ExecuteReader();
                // When the package has no setting with this name, reading the columns throws and
                // false is returned.
                reader.Read();

                ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung]);
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard]);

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
        /// Returns the row of package ds.IDX_Paket whose flag equals ds.Standard. With Standard set
        /// to true this gives the package's standard setting. If several rows carry the flag, the
        /// first one read is used, and if none does, the method returns false.
        /// </summary>
        public static bool Select_IdxPaketStandard(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                // The flag is compared as '1' or '0', the same form that Insert, Update and the
                // Set_ methods write.
                command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{3}' AND {2}='{4}'",
                                                    tabelle,                                                      //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,   //1
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard,    //2
                                                    ds.IDX_Paket,                                                 //3
                                                    Convert.ToInt32(ds.Standard)                                  //4
                                                    );
                reader = command.ExecuteReader();
                reader.Read();

                ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung]);
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard]);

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
        /// Rewrites the package index, name, description and flag of the row with IDX ds.IDX. IDX
        /// itself stays the same.
        /// </summary>
        public static bool Update(SQLiteCommand command, Typ.TabellePaketEinstellung ds)
        {
            try
            {
                command.Parameters.Clear();
                command.CommandText = string.Format("UPDATE {0} SET '{3}'='{4}', '{5}'=@name, '{6}'=@beschreibung, '{7}'='{8}' WHERE {1}={2}",
                                    tabelle,                                                //0
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX,   //1  
                                    ds.IDX,                                                 //2
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,  //3
                                    ds.IDX_Paket,                                              //4
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung02_Name,   //5
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung03_Beschreibung,   //6
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard,   //7
                                    Convert.ToInt32(ds.Standard)                            //8
                                    );
                command.Parameters.AddWithValue("@name", ds.Name ?? String.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? String.Empty);
                // The affected-row count is not checked, so true is returned even when no row has
                // ds.IDX.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Sets the flag on every setting of one package in a single statement. Calling it with
        /// false and then Set_Standard(command, idx, true) leaves exactly one flagged row, provided
        /// idx belongs to that package. These are two separate statements, so a failure between
        /// them leaves the package with no flagged row.
        /// </summary>
        public static bool Set_AllStandard(SQLiteCommand command, int idxPaket, Boolean standard)
        {
            try
            {
                command.CommandText = string.Format("UPDATE {0} SET '{3}'='{4}' WHERE {1}={2}",
                                    tabelle,                                                                  //0
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,                 //1  
                                    idxPaket,                                                                 //2
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard,                  //3
                                    Convert.ToInt32(standard)                                                 //4 
                                    );
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes only the flag of the row with this IDX. Other rows of the same package keep
        /// their flags, so setting true here alone can leave two flagged rows.
        /// </summary>
        public static bool Set_Standard(SQLiteCommand command, int idx, Boolean standard)
        {
            try
            {
                command.CommandText = string.Format("UPDATE {0} SET '{3}'='{4}' WHERE {1}={2}",
                                    tabelle,                                                                   //0
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX,                      //1  
                                    idx,                                                                       //2
                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung04_Standard,                 //3
                                    Convert.ToInt32(standard)                                                  //4 
                                    );
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Deletes the setting row only. Its entries in the items table are left behind unless
        /// Tabelle_Pakete_EinstellungItems_QUATEREX.Delete_IdxEinstellung is called as well.
        /// </summary>
        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}",
                                                    tabelle,                                //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung00_IDX,    //1
                                                    idx                                     //2
                                                    );
                // The number of deleted rows is not checked, so an IDX that does not exist still
                // gives true.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every setting of a package in one statement. Entries in the items table that
        /// belong to those settings are not touched. To delete them too, collect the settings' IDX
        /// values first, for example with Select_IdxPaket, and call
        /// Tabelle_Pakete_EinstellungItems_QUATEREX.Delete_IdxEinstellung for each one.
        /// </summary>
        public static bool Delete_IdxPaket(SQLiteCommand command, int idxPaket)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}",
                                                    tabelle,                                              //0
                                                    RESOURCE.Resource_FeldnameQUATEREX.PaketEinstellung01_IDX_Paket,     //1
                                                    idxPaket                                              //2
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
