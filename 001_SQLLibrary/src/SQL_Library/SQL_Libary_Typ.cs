/*
 * Defines the exception type and numeric error table used to report database failures, plus a set
 * of field-only structs that hold one record each for the library's tables. Callers raise failures
 * through SqlExcetion, either directly or via throwException, passing one of the negative codes
 * from SQL_Errors.Code. SQL_Errors.Messages maps each of those codes to a message text that
 * callers can look up, but nothing here reads it when throwing. The Typ structs contain only
 * public fields and no logic, so filling, validating and storing them is left to the code that
 * uses them.
 */
using System;
using System.Collections.Generic;

namespace SQL_Library
{
    /// <summary>
    /// Carries a numeric code beside the message so callers can branch on ErrorCode instead of
    /// parsing text; the code is not checked against SQL_Errors.Code, so any int is accepted.
    /// </summary>
    public class SqlExcetion : Exception
    {
        /// <summary>
        /// The initializer to 0 is overwritten by the only constructor, so a new instance holds
        /// whatever code was passed, including 0 or positive values.
        /// </summary>
        public int ErrorCode = 0;

        /// <summary>
        /// The message goes to the base Exception and is what Message returns; the argument order
        /// is message first, code second, the reverse of throwException.
        /// </summary>
        public SqlExcetion(string message, int code) : base(message)
        {
            ErrorCode = code;
        }
      
        /// <summary>
        /// Never returns normally despite the void return type, so a non-void caller still needs
        /// its own return or throw after the call to satisfy the compiler. Takes the code first and
        /// the message second and swaps them into the constructor; e.g.
        /// throwException(SQL_Errors.Code.GROUP_INSERT, text) yields an exception whose ErrorCode
        /// is -12.
        /// </summary>
        public static void throwException(int errorCode, string errorMessage)
        {
            throw new SqlExcetion(errorMessage, errorCode);
        }

        /// <summary>
        /// Nested inside the exception class, so callers reach it as SqlExcetion.SQL_Errors and the
        /// codes as SqlExcetion.SQL_Errors.Code.
        /// </summary>
        public class SQL_Errors
        {
            /// <summary>
            /// Built once by the static initializer when SQL_Errors is first used; the collection
            /// initializer calls Add, so a repeated key would throw during type initialization and
            /// show up as a TypeInitializationException on every later access. Every constant in
            /// Code has exactly one entry, but reading a code that is not a key through the indexer
            /// throws KeyNotFoundException, so TryGetValue suits arbitrary codes. Only the ERROR
            /// entry is a literal; the rest come from RESOURCE.Resource_Errors.
            /// </summary>
            public static Dictionary<int, String> Messages = new Dictionary<int, String>()
            {
                { Code.ERROR          , "Es ixrora ein Fehler aufgetreten" },
                { Code.FILE_CREATE    , RESOURCE.Resource_Errors.ERROR02_FILE_CREATE},
                { Code.FILE_EXISTS_NOT, RESOURCE.Resource_Errors.ERROR03_FILE_EXISTS_NOT},
                { Code.TABLE_CREATE   , RESOURCE.Resource_Errors.ERROR04_TABLE_CREATE},
                { Code.GROUP_EXISTS_NOT,RESOURCE.Resource_Errors.ERROR10_GROUP_EXISTS_NOT},
                { Code.GROUP_EXISTS   , RESOURCE.Resource_Errors.ERROR11_GROUP_EXISTS},
                { Code.GROUP_INSERT   , RESOURCE.Resource_Errors.ERROR12_GROUP_INSERT},
                { Code.GROUP_UPDATE   , RESOURCE.Resource_Errors.ERROR13_GROUP_UPDATE},
                { Code.GROUP_DELETE   , RESOURCE.Resource_Errors.ERROR14_GROUP_DELETE},
                { Code.GROUP_SELECT   , RESOURCE.Resource_Errors.ERROR15_GROUP_SELECT},
                { Code.GROUP_ISNOT_EMPTY, RESOURCE.Resource_Errors.ERROR16_GROUP_ISNOT_EMPTY},
                { Code.COMPUTER_EXISTS_NOT, RESOURCE.Resource_Errors.ERROR20_COMPUTER_EXISTS_NOT},
                { Code.COMPUTER_EXISTS, RESOURCE.Resource_Errors.ERROR21_COMPUTER_EXISTS},
                { Code.COMPUTER_INSERT  , RESOURCE.Resource_Errors.ERROR22_COMPUTER_INSERT},
                { Code.COMPUTER_UPDATE  , RESOURCE.Resource_Errors.ERROR23_COMPUTER_UPDATE},
                { Code.COMPUTER_DELETE  , RESOURCE.Resource_Errors.ERROR24_COMPUTER_DELETE},
                { Code.COMPUTER_SELECT  , RESOURCE.Resource_Errors.ERROR25_COMPUTER_SELECT},
                { Code.AUFTRAG_DELETE   , RESOURCE.Resource_Errors.ERROR26_AUFTRAG_DELETE}
            };

            /// <summary>
            /// Values are negative and grouped in blocks: -1 to -4, -10 to -16 and -20 to -26.
            /// Being const, they are copied into calling assemblies at compile time, so renumbering
            /// one requires rebuilding every caller.
            /// </summary>
            public class Code
            {
                public const int ERROR           = -1;
                public const int FILE_CREATE     = -2;
                public const int FILE_EXISTS_NOT = -3;
                public const int TABLE_CREATE    = -4;
                public const int GROUP_EXISTS_NOT = -10;
                public const int GROUP_EXISTS = -11;
                public const int GROUP_INSERT = -12;
                public const int GROUP_UPDATE = -13;
                public const int GROUP_DELETE = -14;
                public const int GROUP_SELECT = -15;
                public const int GROUP_ISNOT_EMPTY = -16;
                public const int COMPUTER_EXISTS_NOT = -20;
                public const int COMPUTER_EXISTS = -21;
                public const int COMPUTER_INSERT = -22;
                public const int COMPUTER_UPDATE = -23;
                public const int COMPUTER_DELETE = -24;
                public const int COMPUTER_SELECT = -25;
                /// <summary>
                /// Shares the -20 block with the COMPUTER codes; a new code must not reuse an
                /// existing value, since its Messages key would then collide.
                /// </summary>
                public const int AUFTRAG_DELETE = -26;
            }
        }
    }
    /// <summary>
    /// Serves only as a container for the nested structs; the public constructor is empty, and the
    /// structs are used as Typ.TabelleX without needing a Typ instance.
    /// </summary>
    public class Typ
    {
        public Typ() { }
        /// <summary>
        /// Embedded by value in TabelleGlobal and TabelleGruppe. A default instance has every flag
        /// false and every string null; the day and time values are kept as unparsed strings, so
        /// their format is whatever the writing code uses.
        /// </summary>
        public struct Optionen
        {
            public bool MTsperren;
            public bool PCWeinschalten;
            public bool PCausschalten;
            public string AbbruchStart;
            public string AbbruchZeit;
            public bool InstallSofort;
            public string InstallTag;
            public string InstallZeitVon;
            public string InstallZeitBis;
        }

        public struct Programm
        {
            public string Name;
            public string VersionHaupt;
            public string VersionNeben;
            public string Build;
        }

        /// <summary>
        /// As with every struct here, assigning or passing an instance copies all fields, so
        /// changes made to a copy inside a called method are lost unless it is returned or passed
        /// by ref. The IDX_ fields are plain ints; no link to other records is enforced here, and 0
        /// is also what an unset field holds.
        /// </summary>
        public struct TabelleAuftrag
        {
            public int IDX;
            public int IDX_Computer;
            public int IDX_Paket;
            public bool PlanungSoll;
            public bool PlanungForce;
            public bool PlanungClrReg;
            public bool AufragTmp;
            public bool AuftragSoll;
            public bool AuftragForce;
            public bool AuftragClrReg;
            /// <summary>
            /// LastWriteTime and Datum are strings, unlike the DateTime fields in TabelleComputer
            /// and TabellePaket, so no date check happens on assignment.
            /// </summary>
            public string LastWriteTime;
            public int Guid_Auftrag;
            public int Guid_Paket;
            public string Datum;
            public string PaketID;
            public string PaketName;
            public string PaketVersion;
            public int Mode;
            public int Status;
            /// <summary>
            /// Error and RetCode are signed 64-bit while ErrCode is unsigned 32-bit, so a negative
            /// value fits in the first two but not in ErrCode.
            /// </summary>
            public long Error;
            public string ErrText;
            public long RetCode;
            public uint ErrCode;
            public string Environments;
            public bool ErrorDisable;
            public int IDX_Image;
            public string KEY_Image;
        }

        public struct TabelleComputer
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
            public string MAC_Adresse;
            public string MAC_Default;
            public int IDX_GLOBAL_GROUPS;
            public int IDX_GLOBAL_PCW_PWD;
            public int IDX_GLOBAL_LOGON_WIN;
            public int IDX_GLOBAL_LOGON_REMOTE;
            public int IDX_GLOBAL_SHARE;
            public int IDX_LOGON_STANDARDBENUTZER;
            public int IDX_LIZENZ;
            public int IDX_MASTER;
            public int IDX_WIN_REG;
            public string INI_Datei;
            /// <summary>
            /// An unset DateTime holds DateTime.MinValue rather than null, so code testing for a
            /// missing change time has to compare against that value.
            /// </summary>
            public DateTime INI_Datei_lastChange;
            public string GUID_Last_Auftrag;
            public string GUID2_Last_Auftrag;
            public string Trigger_Auftrag;
            public int IDX_GLOBAL_GROUPS_TEST_CHANGE;
            public bool Check;
        }

        public struct TabelleComputerPaketeinstellung
        {
            public int IDX;
            public int IDX_Computer;
            public int IDX_Paket;
            public int IDX_Paketeinstellung;
        }

        public struct TabelleDialog
        {
            public int IDX;
            public int IDX_Paket;
            public string Title;
            public int PageCount;
            public int Width;
            public int Height;
        }

        public struct TabelleDialogControl
        {
            public int IDX;
            public int IDX_Page;
            public string Section;
            public string Typ;
            public int Left;
            public int Top;
            public int Width;
            public int Height;
            public string Name;
            public string Caption;
            public string Hint;
            public string Default;
            public string Items;
            public string DialogTitle;
            public string DialogResult;
        }

        public struct TabelleDialogPage
        {
            public int IDX;
            public int IDX_Dialog;
            public string Section;
            public string Name;
            public string Text;
        }

        public struct TabelleTorvetoAuftrag
        {
            public int IDX;
            public int IDX_System;
            public int IDX_Computer;
            public bool Planung_Soll;
            public int Mode;
            public int Error;
            public string Install_Time;
        }

        public struct TabelleTorvetoEinstellungen
        {
            public int IDX;
            public string Name;
            public string ImageOrdner;
            public int IDX_System;
            public int IDX_Gruppe;
            public int IDX_Guard_Kennwort;
            public int IDX_Master;
            public int IDX_Lizenz;
            public int IDX_Admin;
            public int IDX_Benutzer_QUATEREX;
            public int IDX_Benutzer_Standard;
            public int IDX_WinReg;

            public bool PcName_Individuell;
            public string PcName_Stamm;
            public string PartitonC_Name;
            public int PartitonC_Groesse;
            public string PartitonD_Name;
            public int PartitonD_Groesse;
            public int AufteilungHDD;
            public bool Desktop_Computer;
            public bool Desktop_Benutzerdateien;
            public bool Desktop_Netzwerk;
            public bool Desktop_Papierkorb;
            public bool Desktop_Systemsteuerung;
            public bool EigeneDateien_Umlenken;
            public bool AdminKonto_Aktivieren;
            public bool Guard_Schutz;
            public bool DKD_Install;
            public string Guard_Setupverzeichnis;
            public string Guard_SetupPathX86;
            public string Guard_SetupPathX64;
        }

        public struct TabelleTorvetoGlobal
        {
            public int IDX;
            public string Freigabe_Name;
            public string Freigabe_Benutzer;
            public string Freigabe_Kennwort;
            public int IDX_Last_System;
        }

        public struct TabelleTorvetoLogon
        {
            public int IDX;
            public string User;
            public string Password;
            public string Domain;
            public string Gruppe;
        }

        public struct TabelleTorvetoSystem
        {
            public int IDX;
            public string Windows_Version;
            public string Windows_Edition;
            public string Windows_Architektur;
            public bool Architektur64;
            public bool Enable;
            public bool Visable;
        }

        /// <summary>
        /// The identifier Aktivität contains a non-ASCII letter, which C# allows; the source file
        /// needs an encoding that preserves it.
        /// </summary>
        public struct TabelleFtpPakete
        {
            public string Aktivität;
            public string Beschreibung;
            public bool FreiePakete;
            public string Hersteller;
            public string ID;
            public int IDX;
            public string Kategorie;
            public string Lizenztyp;
            public string PfadFTP;
            public string Softwarename;
            public string Softwareversion;
            public string Unterkategorie;
            public string Version;
            public string Win10_32Bit;
            public string Win10_64Bit;
            public string Win7_32Bit;
            public string Win7_64Bit;
            public string Win8_32Bit;
            public string Win8_64Bit;
            public string WinXP;
            public string Zipdatei;
            /// <summary>
            /// A long, so sizes above the int limit of about 2.1 billion still fit.
            /// </summary>
            public long GroesseZip;
            public string PfadIcon;
            public string Hinweise;
        }

        /// <summary>
        /// Holds TabelleShare and Optionen by value, so a TabelleGlobal is never missing them: a
        /// fresh one carries a share with IDX 0 and null strings. Copying a TabelleGlobal copies
        /// both nested structs, though their string fields still point to the same immutable string
        /// objects.
        /// </summary>
        public struct TabelleGlobal
        {
            public int IDX;
            public int Guid;
            public Typ.TabelleShare QuaterexShare;
            public string TimeoutConnect;
            public string WaitReconnect;
            public string AutoCheck;
            public string InstallTime_Min;
            public string BackupDirectory;
            public string BackupPeriode;
            public string BackupLastTime;
            public bool PasswordVisible;
            public Typ.Optionen Optionen;
        }

        public struct TabelleGruppe
        {
            public int IDX;
            public string Name;
            public string NameTestChange;
            public int IDX_GLOBAL_SHARE;
            public string INI_Datei;
            /// <summary>
            /// Each group holds its own copy of Optionen, so editing one group's options never
            /// changes TabelleGlobal.Optionen or another group's.
            /// </summary>
            public Typ.Optionen Optionen;
            public int IDX_Parents;
        }

        public struct TabelleKennwort
        {
            public int IDX;
            public string Password;
        }

        public struct TabelleLizenz
        {
            public int IDX;
            public string Name;
        }

        public struct TabelleLogon
        {
            public int IDX;
            public string User;
            public string Password;
            public string Domain;
        }

        public struct TabelleMaster
        {
            public int IDX;
            public string Name;
            public string Port;
        }

        public struct TabellePaket
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
            public string ID;
            public string Version;
            public string DateiName;
            public bool Uninstall;
            public bool Konfigurationspaket;
            public bool NotShown;
            public string Creator;
            public string SetupOK;
            public int Prioritaet;
            public string PaketIni;
            public string Hiweis;
            /// <summary>
            /// Unsigned like TabelleAuftrag.ErrCode, so the two can be compared directly without a
            /// sign conversion.
            /// </summary>
            public uint ReturCodeOK;
            public DateTime Datum;
        }

        public struct TabellePaketEinstellung
        {
            public int IDX;
            public int IDX_Paket;
            public string Name;
            public string Beschreibung;
            public bool Standard;
        }

        public struct TabellePaketEinstellungItems
        {
            public int IDX;
            public int IDX_Einstellung;
            public string Key;
            public string Value;
        }

        public struct TabellePaketPlatzhalter
        {
            public int IDX;
            public string ID;
            public string Name;
            public string Value;
        }

        public struct TabelleRolle
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
        }

        public struct TabelleRolleAuswahl
        {
            public int IDX;
            public int IDX_ZuGruppe;
            public int IDX_RollePaket;
            public bool Soll;
        }

        public struct TabelleRollePakete
        {
            public int IDX;
            public int IDX_Rolle;
            public int IDX_Paket;
        }

        public struct TabelleShare
        {
            public int IDX;
            public string Name;
            public string Pakete;
            public string User;
            public string Password;
        }

        public struct TabelleVersion
        {
            public int IDX;
            public string Name;
            public int Version;
            public string LastChange;
            public string Info;
        }

        public struct TabelleWinReg
        {
            public int IDX;
            public string Key;
            public string Besitzer;
            public string Organsiation;
        }

        public struct TabelleZuGruppe
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
        }

        public struct TabelleZuGruppeComputer
        {
            public int IDX;
            public int IDX_ZuGruppe;
            public int IDX_Computer;
        }
    }
}
