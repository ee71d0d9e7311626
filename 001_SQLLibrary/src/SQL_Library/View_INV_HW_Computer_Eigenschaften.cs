/*
 * Defines a SQLite view that joins the hardware inventory rows of each computer with their
 * property, device and global computer rows, and reads the view back into TypDS records. Create
 * builds the view and registers it in the version table. The list overloads of Select put the
 * computer index into the query text and pass device and key as parameters. They then go through
 * the private SelectList, which loads a DataTable and appends one TypDS per row. The single-row
 * Select and Select_MaxNummer use a command from the caller and clear its parameters first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    public class View_INV_HW_Computer_Eigenschaften
    {
        public const string VIEW = "INV_HW_COMPUTER_EIGENSCHAFTEN";

        /// <summary>
        /// Column names as the view exposes them. Every reader indexes rows by these strings, so
        /// they must match the columns that Create selects.
        /// </summary>
        public class Feld
        {
            public static string IDX_COMPUTER = "IDX_Computer";
            /// <summary>
            /// Same constant as placeholder 16 in Create, so the group column keeps the global
            /// computer table's column name.
            /// </summary>
            public static string IDX_GRUPPE = Const.Global_ComputerFN.IDX_GLOBAL_GROUPS;
            public static string GERÄT = "Geraet";
            public static string NUMMER = "Nummer";
            public static string KEY = "Key";
            public static string ANZEIGE = "Anzeige";
            public static string VALUE = "Value";
        }
        /// <summary>
        /// One row of the view, filled field by field through the Feld names.
        /// </summary>
        public struct TypDS
        {
            public int IDX_Computer;
            public int IDX_Gruppe;
            public string Gerät;
            public int Nummer;
            public string Key;
            public string Anzeige;
            public string Value;
        }
        /// <summary>
        /// Placeholders 1, 7, 11 and 14 are the four tables. Rows join where the computer row's
        /// property index equals a property IDX, its product index equals a device IDX, and its
        /// computer index equals a global computer IDX. DISTINCT drops repeated rows. Any exception
        /// returns false; in SQLite that includes a view that already exists.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = string.Format(@"CREATE VIEW {0} AS  
                                        SELECT DISTINCT 
                                            {1}.{3}, 
                                            {14}.{16},
                                            {11}.{13}, 
                                            {1}.{5},
                                            {7}.{9},
                                            {7}.{17},
                                            {7}.{10}
                                         
                                        FROM 
                                            {1}, {7}, {11}, {14}
                                        WHERE 
                                            {1}.{6} = {7}.{8} AND {1}.{4} = {11}.{12} AND {1}.{3} = {14}.{15}  
                                        ",
                                        VIEW,
                                        /*  1 */ "INV_HW_COMPUTER",
                                        /*  2 */ "IDX",
                                        /*  3 */ "IDX_Computer",
                                        /*  4 */ "IDX_Produkt",
                                        /*  5 */ "Nummer",
                                        /*  6 */ "IDX_Eigenschaft",

                                        /*  7 */ "INV_HW_EIGENSCHAFTEN",
                                        /*  8 */ "IDX",
                                        /*  9 */ "Key",
                                        /* 10 */ "Value",

                                        /* 11 */ "INV_HW_GERAETE",
                                        /* 12 */ "IDX",
                                        /* 13 */ "Geraet",
                                        /* 14 */ Const.TabelleSql.GLOBAL_COMPUTER,
                                        /* 15 */ Const.Global_ComputerFN.IDX,
                                        /* 16 */ Const.Global_ComputerFN.IDX_GLOBAL_GROUPS,
                                        /* 17 */ "Anzeige"

                    );
                command.ExecuteNonQuery();

                // The view is registered in the version table with 1 and "First". If that fails
                // the method returns false even though the view itself was created.
                bool Error = !Tabelle_Version.SetFirst(command, VIEW, 1, "First");
                if (Error)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Appends every row of the view to list.
        /// </summary>
        public static bool Select(SQLiteConnection connection, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format("SELECT * FROM {0}", VIEW);
            return SelectList(connection, sqlAbfrage, ref list);
        }
        /// <summary>
        /// idxComputer is an int, so it is formatted straight into the SQL text and needs no
        /// parameter.
        /// </summary>
        public static bool Select(SQLiteConnection connection, int idxComputer, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format("SELECT * FROM {0} WHERE {1}={2}",
                                            VIEW,
                                            Feld.IDX_COMPUTER, idxComputer
                                            );
            return SelectList(connection, sqlAbfrage, ref list);
        }
        public static bool Select(SQLiteConnection connection, int idxComputer, string gerät, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet",
                                            VIEW,
                                            Feld.IDX_COMPUTER, idxComputer,
                                            Feld.GERÄT
                                            );
            // A null device becomes an empty string, so it matches rows whose Geraet is empty
            // text, not rows where it is NULL.
            SQLiteParameter[] parameter = { new SQLiteParameter("@geraet", gerät ?? string.Empty) };
            return SelectList(connection, sqlAbfrage, parameter, ref list);
        }
        public static bool Select(SQLiteConnection connection, int idxComputer, string gerät, string key, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet AND {4}=@key",
                                            VIEW,
                                            Feld.IDX_COMPUTER, idxComputer,
                                            Feld.GERÄT,
                                            Feld.KEY
                                            );
            SQLiteParameter[] parameter = { new SQLiteParameter("@geraet", gerät ?? string.Empty),
                                            new SQLiteParameter("@key", key ?? string.Empty) };
            return SelectList(connection, sqlAbfrage, parameter, ref list);
        }
        public static bool Select(SQLiteConnection connection, int idxComputer, string gerät, int nummer, ref List<TypDS> list)
        {
            // The number goes into the text in quotes; for example nummer 3 gives Nummer='3'.
            string sqlAbfrage = string.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet AND {4}='{5}'",
                                            VIEW,
                                            Feld.IDX_COMPUTER, idxComputer,
                                            Feld.GERÄT,
                                            Feld.NUMMER, nummer.ToString()
                                            );
            SQLiteParameter[] parameter = { new SQLiteParameter("@geraet", gerät ?? string.Empty) };
            return SelectList(connection, sqlAbfrage, parameter, ref list);
        }
        /// <summary>
        /// Appends each computer index that has at least one view row, once each, because of
        /// DISTINCT.
        /// </summary>
        public static bool Select_IdxComputer(SQLiteConnection connection, ref List<int> list)
        {
            string sqlAbfrage = string.Format("SELECT  DISTINCT {1} FROM {0}",
                                              VIEW,
                                              Feld.IDX_COMPUTER
                                             );
            try
            {
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    int idxComputer = Convert.ToInt32(dataRow[Feld.IDX_COMPUTER]);
                    list.Add(idxComputer);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the single row for one computer, device, number and key, using the caller's
        /// command.
        /// </summary>
        public static bool Select(SQLiteCommand command, int idxComputer, string gerät, int nummer, string key, ref TypDS ds)
        {
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet AND {4}={5} AND {6}=@key",
                                                VIEW,
                                                Feld.IDX_COMPUTER, idxComputer,
                                                Feld.GERÄT,
                                                Feld.NUMMER, nummer,
                                                Feld.KEY
                                                );
            // The command may still carry parameters from earlier use, so they are cleared before
            // the two new ones are added.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@geraet", gerät ?? string.Empty);
            command.Parameters.AddWithValue("@key", key ?? string.Empty);
            return SelectDS(command, ref ds);
        }
        /// <summary>
        /// Reads the highest Nummer for one computer and device into maxNummer.
        /// </summary>
        public static bool Select_MaxNummer(SQLiteCommand command, int idxComputer, string gerät, ref int maxNummer)
        {
            command.CommandText = string.Format("SELECT MAX({3}) FROM {0} WHERE {1}={2} AND {4}=@geraet",
                                                VIEW,
                                                Feld.IDX_COMPUTER, idxComputer,
                                                Feld.NUMMER,
                                                Feld.GERÄT
                                                );
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@geraet", gerät ?? string.Empty);
            SQLiteDataReader dataReader = null;
            try
            {
                dataReader = command.ExecuteReader();
                dataReader.Read();
                // The result column is read by the name MAX(Nummer), so this string must match the
                // expression in the query. With no matching rows MAX yields NULL and
                // Convert.ToInt32 throws on DBNull. The method then returns false and leaves
                // maxNummer unchanged.
                maxNummer = Convert.ToInt32(dataReader[string.Format("MAX({0})", Feld.NUMMER)]);
                dataReader.Close();
                dataReader.Dispose();
                return true;
            }
            catch
            {
                // The reader is still null when ExecuteReader itself threw.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return false;
            }
        }
        /// <summary>
        /// Reads only the first row of the command's result. ds is a ref struct and is replaced by
        /// a new TypDS before the fields are read. If reading a field fails, the method returns
        /// false with ds already reset and perhaps partly filled.
        /// </summary>
        public static bool SelectDS(SQLiteCommand command, ref TypDS ds)
        {
            SQLiteDataReader dataReader = null;
            try
            {
                dataReader = command.ExecuteReader();
                dataReader.Read();
                ds = new TypDS();
                ds.IDX_Computer = Convert.ToInt32(dataReader[Feld.IDX_COMPUTER]);
                ds.IDX_Gruppe = Convert.ToInt32(dataReader[Feld.IDX_GRUPPE]);
                ds.Gerät = Convert.ToString(dataReader[Feld.GERÄT]);
                ds.Nummer = Convert.ToInt32(dataReader[Feld.NUMMER]);
                ds.Key = Convert.ToString(dataReader[Feld.KEY]);
                ds.Anzeige = Convert.ToString(dataReader[Feld.ANZEIGE]);
                ds.Value = Convert.ToString(dataReader[Feld.VALUE]);


                dataReader.Close();
                dataReader.Dispose();
                return true;
            }
            catch
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return false;
            }
        }
        /// <summary>
        /// Public entry for callers with their own query text, run without parameters. The query
        /// must return every Feld column.
        /// </summary>
        public static bool SelectList(SQLiteConnection connection, string sqlAbfrage, ref List<TypDS> list)
        {
            return SelectList(connection, sqlAbfrage, null, ref list);
        }
        /// <summary>
        /// Fill finishes before any row is mapped. A conversion error in the loop returns false and
        /// leaves the rows mapped so far in list. The list is appended to and never cleared, so
        /// callers pass an empty list for a clean result.
        /// </summary>
        private static bool SelectList(SQLiteConnection connection, string sqlAbfrage, SQLiteParameter[] parameter, ref List<TypDS> list)
        {
            try
            {
                DataTable dataTable = new DataTable();
                // The command and adapter are disposed right after Fill; the DataTable keeps the
                // loaded rows for the mapping loop.
                using (SQLiteCommand command = new SQLiteCommand(sqlAbfrage, connection))
                {
                    if (parameter != null)
                    {
                        command.Parameters.AddRange(parameter);
                    }
                    using (SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(command))
                    {
                        dataAdapter.Fill(dataTable);
                    }
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    TypDS ds = new TypDS();
                    ds.IDX_Computer = Convert.ToInt32(dataRow[Feld.IDX_COMPUTER]);
                    ds.IDX_Gruppe = Convert.ToInt32(dataRow[Feld.IDX_GRUPPE]);
                    ds.Gerät = Convert.ToString(dataRow[Feld.GERÄT]);
                    ds.Nummer = Convert.ToInt32(dataRow[Feld.NUMMER]);
                    ds.Key = Convert.ToString(dataRow[Feld.KEY]);
                    ds.Anzeige = Convert.ToString(dataRow[Feld.ANZEIGE]);
                    ds.Value = Convert.ToString(dataRow[Feld.VALUE]);

                    list.Add(ds);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
