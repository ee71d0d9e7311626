/*
 * Tests SQL_Main's database opening, transactions, change-flag file and file creation. A row
 * inserted through the transaction's command is kept only when Transaction runs before
 * Transaction_Close; closing alone discards it.
 */
using System.Data.SQLite;
using System.IO;
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    public class SQL_MainTest
    {
        [Fact]
        public void Open_CreatesVersionTable_AndTransactionsCommitOrRollBack()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(File.Exists(db.Path));
                Assert.True(Tabelle_Version.Check_TabelleGlobalVersion(db.Command));
                Assert.True(Tabelle_Rolle.Create(db.Command));

                SQLiteCommand command = new SQLiteCommand(db.Connection);
                SQLiteTransaction transaction = null;
                // Transaction_Begin fills both ref arguments, and the insert must use that command
                // to take part in the transaction.
                Assert.True(SQL_Main.Transaction_Begin(db.Connection, ref command, ref transaction));
                Assert.True(Tabelle_Rolle.Insert(command, new Typ.TabelleRolle { Name = "Behalten" }));
                SQL_Main.Transaction(transaction);
                SQL_Main.Transaction_Close(command, transaction);

                command = new SQLiteCommand(db.Connection);
                Assert.True(SQL_Main.Transaction_Begin(db.Connection, ref command, ref transaction));
                Assert.True(Tabelle_Rolle.Insert(command, new Typ.TabelleRolle { Name = "Verwerfen" }));
                // Transaction is not called before closing, so the Verwerfen insert is discarded,
                // as the failed lookup below shows.
                SQL_Main.Transaction_Close(command, transaction);

                Typ.TabelleRolle rolle = new Typ.TabelleRolle { Name = "Behalten" };
                Assert.True(Tabelle_Rolle.Select_Name(db.Command, ref rolle));
                rolle = new Typ.TabelleRolle { Name = "Verwerfen" };
                Assert.False(Tabelle_Rolle.Select_Name(db.Command, ref rolle));
            }
        }

        [Fact]
        public void Change_Clear_RemovesFlagOfChange_Set()
        {
            // The flag file sits in the entry assembly's folder: Change_Set writes it there and
            // Change_Clear deletes it.
            string flag = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "QUATEREX-FTP.logon");
            Assert.True(SQL_Main.Change_Set());
            Assert.True(File.Exists(flag));
            Assert.True(SQL_Main.Change_Clear());
            Assert.False(File.Exists(flag));
        }

        [Fact]
        public void CreateFile_InMissingFolder_ReturnsFalse()
        {
            // The random folder name makes sure the directory does not exist, and CreateFile
            // returns false without creating it.
            string path = Path.Combine(Path.GetTempPath(), "SQL_Library_Tests_fehlt_" + System.Guid.NewGuid().ToString("N"), "x.db");
            Assert.False(SQL_Main.CreateFile(path));
            Assert.False(File.Exists(path));
        }
    }
}
