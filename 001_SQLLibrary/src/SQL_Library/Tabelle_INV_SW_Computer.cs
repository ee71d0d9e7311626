/*
 * Maps rows of the INV_SW_COMPUTER SQLite table onto TypDS; each row pairs IDX_Computer with
 * IDX_Software and holds an InstallData text. Insert first looks the pair up with
 * Select_IdxComputerIdxSoftware on the same command and writes only when that lookup fails, so
 * calling Insert again for a stored pair adds nothing. Lists come from Select_IdxComputer and
 * Select_IdxSoftware through a data adapter, and single rows through a reader on the caller's
 * command. Both delete methods remove rows by IDX_Computer. Exceptions become a false return.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_INV_SW_Computer
    {
        public const string TABELLE = "INV_SW_COMPUTER";

        public class Feld
        {
            public const string IDX = "IDX";
            public const string IDX_COMPUTER = "IDX_Computer";
            public const string IDX_SOFTWARE = "IDX_Software";
            public const string INSTALL_DATA = "InstallData";
        }

        /// <summary>
        /// IDX is the SQLite-assigned key; the pair IDX_Computer and IDX_Software is what Insert
        /// checks for duplicates.
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public int IDX_Computer;
            public int IDX_Software;
            public string InstallData;
        }


        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Gives IDX as autoincrement key, IDX_Computer and IDX_Software as INTEGER ({2})
                // and InstallData as TEXT ({1}).
                command.CommandText = string.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                                    "(" +
                                                        "{3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                                        "{4} {2}," +
                                                        "{5} {2}," +
                                                        "{6} {1}" +
                                                    ")",
                                                    TABELLE, "TEXT", "INTEGER", 
                                                    Feld.IDX, Feld.IDX_COMPUTER, Feld.IDX_SOFTWARE, Feld.INSTALL_DATA);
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
                // The lookup overwrites its ref argument with the stored row, so it gets a copy
                // and ds keeps the caller's values for the insert below.
                TypDS dsCheck = ds;
                // When the pair already exists the method returns true without writing, so the
                // stored InstallData stays as it was.
                if (Select_IdxComputerIdxSoftware(command, ref dsCheck) == true)
                {
                    return true;
                }                

                // The lookup has just replaced CommandText, so it is set again here; the two ints
                // go in as literals and InstallData is bound as a parameter.
                command.CommandText = string.Format("INSERT INTO {0} ({1}, {2}, {3}) VALUES ('{4}', '{5}', @InstallData)",
                                                    TABELLE,
                                                    Feld.IDX_COMPUTER,
                                                    Feld.IDX_SOFTWARE,
                                                    Feld.INSTALL_DATA,

                                                    ds.IDX_Computer,
                                                    ds.IDX_Software);
                // Removes parameters left on the shared command before binding @InstallData.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@InstallData", ds.InstallData ?? string.Empty);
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
                // {1} and {5} form WHERE IDX = ds.IDX, and the other three columns take ds's
                // values; for ds.IDX = 4 the clause is WHERE IDX=4, and a missing key changes
                // nothing but still returns true.
                command.CommandText = string.Format("UPDATE {0} SET " +
                                                    "'{2}'='{6}', " +
                                                    "'{3}'='{7}', " +
                                                    "'{4}'=@InstallData" +
                                                    "  WHERE {1}={5}",
                                                    TABELLE,
                                                    Feld.IDX,

                                                    Feld.IDX_COMPUTER,
                                                    Feld.IDX_SOFTWARE,
                                                    Feld.INSTALL_DATA,

                                                    ds.IDX,

                                                    ds.IDX_Computer,
                                                    ds.IDX_Software);
                command.Parameters.Clear();
                // A null InstallData is stored as empty text.
                command.Parameters.AddWithValue("@InstallData", ds.InstallData ?? string.Empty);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Appends every row of one computer to list without clearing it; rows added before a
        /// failing row remain when false is returned.
        /// </summary>
        public static bool Select_IdxComputer(SQLiteConnection connection, int idxComputer, ref List<TypDS> list)
        {
            try
            {
                string sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
                
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable table = new DataTable();
                adapter.Fill(table);
                foreach (DataRow dataRow in table.Rows)
                {
                    TypDS ds = new TypDS();
                    ds.IDX = Convert.ToInt32(dataRow[Feld.IDX]);
                    ds.IDX_Computer = Convert.ToInt32(dataRow[Feld.IDX_COMPUTER]);
                    ds.IDX_Software = Convert.ToInt32(dataRow[Feld.IDX_SOFTWARE]);
                    ds.InstallData = Convert.ToString(dataRow[Feld.INSTALL_DATA]);
                    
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
        /// Same reading as Select_IdxComputer but filtered on IDX_Software, giving the rows of
        /// every computer that lists this software index.
        /// </summary>
        public static bool Select_IdxSoftware(SQLiteConnection connection, int idxSoftware, ref List<TypDS> list)
        {
            try
            {
                string sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_SOFTWARE, idxSoftware);

                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable table = new DataTable();
                adapter.Fill(table);
                foreach (DataRow dataRow in table.Rows)
                {
                    TypDS ds = new TypDS();
                    ds.IDX = Convert.ToInt32(dataRow[Feld.IDX]);
                    ds.IDX_Computer = Convert.ToInt32(dataRow[Feld.IDX_COMPUTER]);
                    ds.IDX_Software = Convert.ToInt32(dataRow[Feld.IDX_SOFTWARE]);
                    ds.InstallData = Convert.ToString(dataRow[Feld.INSTALL_DATA]);
                    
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
        /// Reads ds.IDX_Computer and ds.IDX_Software, then replaces ds with the first matching
        /// stored row, including its IDX; returns false when none matches.
        /// </summary>
        public static bool Select_IdxComputerIdxSoftware(SQLiteCommand command, ref TypDS ds)
        {
            // Only ints are formatted here; the quoted values still compare equal to the INTEGER
            // columns because SQLite applies the column affinity to the literal.
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{3}' AND {2}='{4}'",
                                                TABELLE,
                                                Feld.IDX_COMPUTER,
                                                Feld.IDX_SOFTWARE,

                                                ds.IDX_Computer,
                                                ds.IDX_Software);

            SQLiteDataReader reader = null;

            try
            {
                reader = command.ExecuteReader();
                // With no match the column reads below throw, and the catch returns false, which
                // is the case in which Insert goes on to write the pair.
                reader.Read();

                // Reset before reading, so after a failure the caller's struct is at defaults or
                // partly filled.
                ds = new TypDS();
                ds.IDX = Convert.ToInt32(reader[Feld.IDX]);
                ds.IDX_Computer = Convert.ToInt32(reader[Feld.IDX_COMPUTER]);
                ds.IDX_Software = Convert.ToInt32(reader[Feld.IDX_SOFTWARE]);
                ds.InstallData = Convert.ToString(reader[Feld.INSTALL_DATA]);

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
        /// Like Delete_IdxComputer below, this filters on IDX_Computer, not on IDX, so it removes
        /// every software row of one computer.
        /// </summary>
        public static bool Delete(SQLiteCommand command, int idxComputer)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool Delete_IdxComputer(SQLiteCommand command, int idxComputer)
        {
            try
            {
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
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
