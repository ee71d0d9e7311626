/*
 * Static helpers that create a SQLite database file, open and close connections, bind one command
 * to a transaction, and write or remove a flag file beside the running program. A caller usually
 * opens a connection, passes a new command to Transaction_Begin, runs the table classes' methods
 * on that command, commits with Transaction and releases both with Transaction_Close. CreateFile,
 * the flag helpers, Close and Transaction_Begin turn exceptions into false; Open, Transaction and
 * Transaction_Close let them reach the caller.
 */
using System.Data.SQLite;
using System.Data;
using System.IO;

namespace SQL_Library
{
    public class SQL_Main
    {
        //.....................................................................
        public static bool CreateFile(string path)
        {
            // Any failure, such as a bad path or missing rights, becomes false instead of an
            // exception.
            try
            {
                SQLiteConnection.CreateFile(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
        //.....................................................................
        //Anmeldung nach SQLWechsel
        // zur Sicherung wird eine Datei als Flag gesetzt.
        public static bool Change_Set()
        {
            try
            {
                // The flag sits in the entry assembly's folder; if that lookup throws, for example
                // when there is no entry assembly, the catch returns false.
                string path = Path.Combine(Path.GetDirectoryName(
                              System.Reflection.Assembly.GetEntryAssembly().Location),
                              Const.DateiName.QUATEREX_FTP_LOGON);

                // File.Create overwrites an existing flag, so a second call still leaves one empty
                // file and returns true.
                FileStream fs = File.Create(path);
                fs.Close();
                return File.Exists(path);
            }
            catch
            {
                return false;
            }
        }
        public static bool Change_Clear()
        {
            try
            {
                // Removes the .logon flag that Change_Set creates; File.Delete does not throw
                // when the file is absent, so a missing file gives true.
                string path = Path.Combine(Path.GetDirectoryName(
                              System.Reflection.Assembly.GetEntryAssembly().Location),
                              Const.DateiName.QUATEREX_FTP_LOGON);

                File.Delete(path);
                return !File.Exists(path);
            }
            catch
            {
                return false;
            }
        }

        //.....................................................................
        public static SQLiteConnection Open(string dataSource, string password)
        {
            // ParseViaFramework makes the framework's connection-string parser read this string.
            // Open is not wrapped in a try, so a bad path or password throws to the caller, who
            // owns the connection and must close it.
            SQLiteConnection connection = new SQLiteConnection{
                ConnectionString = string.Format(@"Data Source={0} ; Password={1}",dataSource,password),
                ParseViaFramework = true
            };
            connection.Open();
            
            return connection;
        }
        //..............................................................................
        public static bool Close(SQLiteConnection connection)
        {
            try
            {
                connection.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        //..............................................................................
        public static bool Transaction_Begin(SQLiteConnection connection, ref SQLiteCommand command, ref SQLiteTransaction transaction)
        {
            // The command must already exist, because it is only configured here; a null command
            // throws at the first line and gives false.
            try
            {
                command.CommandType = CommandType.Text;
                command.Connection = connection;
                transaction = connection.BeginTransaction();
                command.Transaction = transaction;

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static void Transaction(SQLiteTransaction transaction)
        {
            transaction.Commit();
        }
        /// <summary>
        /// Disposing a transaction that was never committed rolls it back, so skipping Transaction
        /// before this call discards the work.
        /// </summary>
        public static void Transaction_Close(SQLiteCommand command, SQLiteTransaction transaction)
        {
            transaction.Dispose();
            command.Dispose();
        }


    }
}
