// Stands in for the QUATEREX-Console's database set-up: creates the console database with the tables
// QUATEREX-FTP reads (version table and package table, DB_QUATEREX) through SQL_Library's own Create
// methods. Empty password: the Linux SQLite interop has no encryption.
// usage: mono ConsoleDb.exe <database file>
using System;
using System.Data.SQLite;
using SQL_Library;

class ConsoleDb
{
    static int Main(string[] args)
    {
        if (!SQL_Main.CreateFile(args[0]))
            return 1;
        SQLiteConnection connection = SQL_Main.Open(args[0], "");
        SQLiteCommand command = new SQLiteCommand(connection);
        bool ok = Tabelle_Version.Create(command) && Tabelle_Paket_QUATEREX.Create(command);
        SQL_Main.Close(connection);
        Console.WriteLine((ok ? "Konsolen-Datenbank angelegt: " : "Fehler beim Anlegen: ") + args[0]);
        return ok ? 0 : 1;
    }
}
