/*
 * Gives each test its own SQLite database. The constructor creates a file in a fresh temporary
 * folder, opens it through SQL_Main with an empty password and creates the version table. Tests
 * then work through Command, Exec and Scalar, and Dispose undoes all of it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using SQL_Library;

namespace Tests.SQL_Library
{
    /// <summary>
    /// A new database file with an empty password in its own temporary folder, opened through
    /// SQL_Main; Dispose closes it and removes the folder.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        public readonly string Folder;
        public readonly string Path;
        public SQLiteConnection Connection;
        public SQLiteCommand Command;

        public TestDb()
        {
            // A GUID in "N" form (32 hex digits, no hyphens) gives each instance its own folder,
            // so tests running in parallel get separate files.
            Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SQL_Library_Tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Path = System.IO.Path.Combine(Folder, "test.db");
            // Assert_True throws instead of returning, so a failed setup stops the test in the
            // constructor rather than surfacing later as an unrelated assertion failure.
            Assert_True(SQL_Main.CreateFile(Path));
            Connection = SQL_Main.Open(Path, "");
            Command = new SQLiteCommand(Connection);
            Assert_True(Tabelle_Version.Create(Command));
        }

        private static void Assert_True(bool ok)
        {
            if (!ok) throw new InvalidOperationException("test database not set up");
        }

        /// <summary>Runs SQL as the products outside this library would (TORVETO tables, test data).</summary>
        public void Exec(string sql)
        {
            using (SQLiteCommand c = new SQLiteCommand(sql, Connection)) c.ExecuteNonQuery();
        }

        public object Scalar(string sql)
        {
            using (SQLiteCommand c = new SQLiteCommand(sql, Connection)) return c.ExecuteScalar();
        }

        public void Dispose()
        {
            if (Command != null) Command.Dispose();
            if (Connection != null) SQL_Main.Close(Connection);
            // Clearing the pools, collecting and waiting for finalizers releases file handles
            // still held by pooled or unreferenced SQLite objects. Otherwise those handles would
            // keep test.db locked and the folder delete would fail.
            SQLiteConnection.ClearAllPools();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // An IOException from a still-locked file is swallowed so cleanup doesn't fail the
            // test; the folder then stays behind in the temp directory.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    internal static class RowsExtension
    {
        /// <summary>
        /// Yields every row of the collection as a DataRow, in collection order.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<DataRow> Cast(this DataRowCollection rows)
        {
            foreach (DataRow r in rows) yield return r;
        }
    }
}
