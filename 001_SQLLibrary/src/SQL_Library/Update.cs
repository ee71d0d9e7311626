/*
 * Brings the schema of an SQLite database up to the current layout, one table at a time. Main
 * opens the connection and shares one command across every step, running the TORVETO group first
 * and then the QUATEREX group. Each per-table step reads that table's stored version record and
 * returns at once if it already equals the current version. Otherwise it applies the changes
 * listed for the matching old version (added columns, or a rebuilt view) and writes the current
 * version and info back. A false result from any step stops all later steps, and Main then closes
 * the connection and returns false.
 */
using System;

namespace SQL_Library
{
    public class Update
    {
        private class imageKey
        {
            public const String PFEIL_RECHTS_ROT = "PfeilRechtsRot";
            public const String PFEIL_RECHTS_GRÜN = "PfeilRechtsBlau";
            public const String PFEIL_RECHTS_GELB = "PfeilRechtsGelb";
            public const String PFEIL_RECHTS_GRAU = "PfeilRechtsGrau";
            public const String PFEIL_RECHTS_GRÜN_LEER = "PfeilRechtsBlauLeer";
            public const String PFEIL_RECHTS_ROT_LEER = "PfeilRechtsRotLeer";
            public const String PFEIL_RECHTS_GELB_FORCE = "PfeilRechtsGelbForce";
            public const String PFEIL_RECHTS_GELB_CLRREG = "PfeilRechtsGelbClrReg";
            public const String PFEIL_RECHTS_GRÜN_NOTSHOWN = "PfeilRechtsBlauNotShown";
            public const String PFEIL_LINKS_ROT = "PfeilLinksRot";
            public const String PFEIL_LINKS_GRÜN = "PfeilLinksBlau";
            public const String PFEIL_LINKS_GELB = "PfeilLinksGelb";
            public const String PFEIL_LINKS_ROT_LEER = "PfeilLinksRotLeer";
            public const String PFEIL_LINKS_GELB_FORCE = "PfeilLinksGelbForce";
            public const String PFEIL_LINKS_GELB_CLRREG = "PfeilLinksGelbClrReg";
        }
        private class imageIdx
        {
            public const int PFEIL_RECHTS_SCHWARZ = 3;
            public const int PFEIL_RECHTS_ROT = 4;
            public const int PFEIL_RECHTS_GRÜN = 5;
            public const int PFEIL_RECHTS_GELB = 6;
            public const int PFEIL_RECHTS_GRÜN_LEER = 11;
            public const int PFEIL_RECHTS_ROT_LEER = 45;
            public const int PFEIL_RECHTS_GELB_FORCE = 46;
            public const int PFEIL_RECHTS_GELB_CLRREG = 47;
            public const int PFEIL_RECHTS_GRAU = 34;
            public const int PFEIL_RECHTS_GRÜN_NOTSHOWN = 58;

            public const int PFEIL_LINKS_ROT = 8;
            public const int PFEIL_LINKS_GRÜN = 9;
            public const int PFEIL_LINKS_GELB = 10;
            public const int PFEIL_LINKS_ROT_LEER = 49;
            public const int PFEIL_LINKS_GELB_FORCE = 48;
            public const int PFEIL_LINKS_GELB_CLRREG = 65;

        }
        /// <summary>
        /// Returns true only when both groups succeed. On every return path shown here the
        /// connection is closed first. The single command built on the opened connection is passed
        /// down, so all migrations run against the same connection.
        /// </summary>
        public static bool Main(String dataSource, String password)
        {
            System.Data.SQLite.SQLiteConnection myConnection = SQL_Library.SQL_Main.Open(dataSource, password);
            System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(myConnection);


            // The TORVETO group must finish before the QUATEREX group starts; if it fails, no
            // QUATEREX table is touched.
            if (false == TORVETO_Main(myCommand))
            {
                SQL_Main.Close(myConnection);
                return false;
            }

            if (false == QUATEREX_Main(myCommand))
            {
                SQL_Main.Close(myConnection);
                return false;
            }
            SQL_Main.Close(myConnection);

            return true;
        }

        /// <summary>
        /// Wraps the TORVETO migrations; it runs only the settings table step and passes its
        /// failure straight up.
        /// </summary>
        private static bool TORVETO_Main(System.Data.SQLite.SQLiteCommand command)
        {
            if (false == TORVETO_Einstellungen(command))
                return false;


            return true;
        }
        /// <summary>
        /// Reads the stored version of the TORVETO settings table and adds the columns that version
        /// lacks. The old-version checks all compare the same unchanged value, so a stored version
        /// matching one of them runs only that block. Version1 adds six INTEGER columns, Version2
        /// five, Version3 three and Version4 one. For example, a table at OLD.Version3 skips the
        /// first two blocks, adds PATITION_D_GROESSE, IDX_HDD_AUFTEILUNG and IDX_MASTER, and is
        /// then marked current. If a column add fails, the method returns false and the stored
        /// version is left unchanged.
        /// </summary>
        private static bool TORVETO_Einstellungen(System.Data.SQLite.SQLiteCommand command)
        {
            Typ.TabelleVersion version = new Typ.TabelleVersion();

            version.Name = Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN;
            // Select_Name looks up the record by the Name set above and fills version through the
            // ref parameter. The checks below then compare against its Version field.
            Tabelle_Version.Select_Name(command, ref version);

            // An already current table needs no change, so the version record is not rewritten
            // either.
            if (version.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Version)
                return true;

            if (version.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version1)
            {
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_BENUTZER_STANDARD, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.PCW_SCHUTZ, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.DKD_INSTALL, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.PATITION_D_GROESSE, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_HDD_AUFTEILUNG, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_MASTER, "INTEGER"))
                    return false;
            }

            if (version.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version2)
            {
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.PCW_SCHUTZ, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.DKD_INSTALL, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.PATITION_D_GROESSE, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_HDD_AUFTEILUNG, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_MASTER, "INTEGER"))
                    return false;
            }

            if (version.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version3)
            {
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.PATITION_D_GROESSE, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_HDD_AUFTEILUNG, "INTEGER"))
                    return false;
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_MASTER, "INTEGER"))
                    return false;
            }

            if (version.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version4)
            {
                if (false == Tabelle_TORVETO_Einstellungen.Colum_ADD(command, Const.torvetoEinstellungFN.IDX_MASTER, "INTEGER"))
                    return false;
            }


            // This point is also reached when the stored version matches none of the listed old
            // versions. In that case no column is added, but the table is still recorded as
            // current.
            version.Version = Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Version;
            version.Info = Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Info;

            // Storing the current version makes the next run take the early return at the top, so
            // these columns are not added a second time.
            Tabelle_Version.Update(command, version);


            return true;
        }
        /// <summary>
        /// Runs the QUATEREX tables in a fixed order: computer, then Auftrag, then the
        /// role/computer/package view. The first step that returns false ends the sequence.
        /// </summary>
        private static bool QUATEREX_Main(System.Data.SQLite.SQLiteCommand command)
        {
            if (false == QUATEREX_COMPUTER(command))
                return false;

            if (false == QUATEREX_Auftrag(command))
                return false;

            if (false == QUATEREX_ROLLE_COMPUTER_PAKET(command))
                return false;

            return true;
        }
        /// <summary>
        /// Same version-gated pattern as the TORVETO settings step, applied to the QUATEREX
        /// computer table. Version1 adds four columns, Version2 three, Version3 two and Version4
        /// only AUSWAHL. MAC_DEFAULT and GUID2_LAST_AUFTRAG are added as TEXT and the others as
        /// INTEGER. For example, a table at OLD.Version2 gains IDX_LOGON_STANDARDBENUTZER,
        /// GUID2_LAST_AUFTRAG and AUSWAHL.
        /// </summary>
        private static bool QUATEREX_COMPUTER(System.Data.SQLite.SQLiteCommand command)
        {
            Typ.TabelleVersion version = new Typ.TabelleVersion();

            version.Name = Const.TabelleSql.QUATEREX_COMPUTER;
            Tabelle_Version.Select_Name(command, ref version);

            if (version.Version == Const.Tabelle_Version.QUATEREX_COMPUTER.AKTUELL.Version)
                return true;

            if (version.Version == Const.Tabelle_Version.QUATEREX_COMPUTER.OLD.Version1)
            {
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.MAC_DEFAULT, "TEXT"))
                    return false;
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.IDX_LOGON_STANDARDBENUTZER, "INTEGER"))
                    return false;
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.GUID2_LAST_AUFTRAG, "TEXT"))
                    return false;
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.AUSWAHL, "INTEGER"))
                    return false;
            }
            if (version.Version == Const.Tabelle_Version.QUATEREX_COMPUTER.OLD.Version2)
            {
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.IDX_LOGON_STANDARDBENUTZER, "INTEGER"))
                    return false;
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.GUID2_LAST_AUFTRAG, "TEXT"))
                    return false;
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.AUSWAHL, "INTEGER"))
                    return false;
            }
            if(version.Version == Const.Tabelle_Version.QUATEREX_COMPUTER.OLD.Version3)
            {

                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.GUID2_LAST_AUFTRAG, "TEXT"))
                    return false;
                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.AUSWAHL, "INTEGER"))
                    return false;

            }
            if (version.Version == Const.Tabelle_Version.QUATEREX_COMPUTER.OLD.Version4)
            {

                if (false == Tabelle_Computer_QUATEREX.Colum_ADD(command, Const.QUATEREX_ComputerFN.AUSWAHL, "INTEGER"))
                    return false;

            }

            // Written only after every column add for the matched version has succeeded; a failure
            // above returns before this point and keeps the old version.
            version.Version = Const.Tabelle_Version.QUATEREX_COMPUTER.AKTUELL.Version;
            version.Info = Const.Tabelle_Version.QUATEREX_COMPUTER.AKTUELL.Info;

            Tabelle_Version.Update(command, version);


            return true;
        }
        /// <summary>
        /// Migrates the view rather than a table. For OLD.Version1 it removes the view and then
        /// creates it again, so the rebuilt definition takes the place of the existing one.
        /// </summary>
        private static bool QUATEREX_ROLLE_COMPUTER_PAKET(System.Data.SQLite.SQLiteCommand command)
        {
            Typ.TabelleVersion version = new Typ.TabelleVersion();

            version.Name = Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET;
            Tabelle_Version.Select_Name(command, ref version);

            if (version.Version == Const.Tabelle_Version.QUATEREX_ROLLE_COMPUTER_PAKET.AKTUELL.Version)
                return true;


            if (version.Version == Const.Tabelle_Version.QUATEREX_ROLLE_COMPUTER_PAKET.OLD.Version1)
            {
                // Drop runs before Create. If Drop fails, Create is never attempted and the
                // version stays at Version1.
                if (false == SQL_Library.View_Rolle_Computer_Paket.Drop(command))
                    return false;
                if (false == SQL_Library.View_Rolle_Computer_Paket.Create(command))
                    return false;
            }


            // As in the other steps, any stored version other than current is recorded as current
            // here, including one that matched no block above.
            version.Version = Const.Tabelle_Version.QUATEREX_ROLLE_COMPUTER_PAKET.AKTUELL.Version;
            version.Info = Const.Tabelle_Version.QUATEREX_ROLLE_COMPUTER_PAKET.AKTUELL.Info;

            Tabelle_Version.Update(command, version);
            return true;
        }
        /// <summary>
        /// Migrates the Auftrag table. Only OLD.Version1 has a change listed: it adds the KEY_IMAGE
        /// column as TEXT.
        /// </summary>
        private static bool QUATEREX_Auftrag(System.Data.SQLite.SQLiteCommand command)
        {
            Typ.TabelleVersion version = new Typ.TabelleVersion();

            version.Name = Const.TabelleSql.QUATEREX_AUFTRAG;
            Tabelle_Version.Select_Name(command, ref version);

            if (version.Version == Const.Tabelle_Version.QUATEREX_AUFTRAG.AKTUELL.Version)
                return true;


            if (version.Version == Const.Tabelle_Version.QUATEREX_AUFTRAG.OLD.Version1)
            {
                if (false == Tabelle_Auftrag.Colum_ADD(command, Const.auftragFN.KEY_IMAGE, "TEXT"))
                    return false;
            }


            // The version record is updated only after KEY_IMAGE was added without error, or when
            // no change applied to the stored version.
            version.Version = Const.Tabelle_Version.QUATEREX_AUFTRAG.AKTUELL.Version;
            version.Info = Const.Tabelle_Version.QUATEREX_AUFTRAG.AKTUELL.Info;

            Tabelle_Version.Update(command, version);
            return true;
        }
    }
}
