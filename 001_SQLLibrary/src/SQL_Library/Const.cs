/*
 * Collects the fixed names and numbers the SQL library shares: file names and extensions,
 * per-table schema versions, table and column names, option defaults, mode codes, and a helper
 * reporting this assembly's name and version. Two kinds of value are mixed: const literals, which
 * the compiler copies into every caller, and static strings filled from the RESOURCE classes when
 * their nested type is first used. Table and column names are resource lookups, so renaming one
 * means changing resource text, not this file. No type keeps per-instance state; classes and
 * structs only group static members under paths like
 * Const.Tabelle_Version.QUATEREX_AUFTRAG.AKTUELL.Version.
 */
using System;

namespace SQL_Library
{
     /// <summary>
     /// Every member is const or static, so values are read as Const.Group.Name without creating an
     /// instance; the nested classes and structs form a naming tree and hold no data of their own.
     /// </summary>
     public class Const
    {
        /// <summary>
        /// Standard package priority. Being const, the 3 is copied into each assembly that reads it
        /// at compile time, so a change reaches those assemblies only after they are rebuilt;
        /// paketFN.PRIORITAET names the column a priority is stored in.
        /// </summary>
        public const int PAKET_PRIORITAET_STANDARD = 3;

        /// <summary>
        /// Sentinel -1 for a group that has no parent, kept apart from the column name
        /// gruppeFN.IDX_PARENTS, which only says where the parent index is read from. Comparing
        /// against this constant instead of a bare -1 keeps all such tests in step.
        /// </summary>
        public const int IDX_GROUP_NO_PARENTS = -1;

        /// <summary>
        /// Program file name and two companion files. All three share the base name QUATEREX-FTP
        /// and differ only in extension (.exe, .change, .logon), so swapping the extension of one
        /// yields the others, for example with Path.ChangeExtension.
        /// </summary>
        public class DateiName
        {
            public const string QUATEREX_FTP = "QUATEREX-FTP.exe";
            public const string QUATEREX_FTP_CHANGE = "QUATEREX-FTP.change";
            public const string QUATEREX_FTP_LOGON = "QUATEREX-FTP.logon";
        }

        // Version der Tabellen
        public class Tabelle_Version
        {
            // -TYP-
            public class TYP
            {
                /// <summary>
                /// Key text for the database-type entry. Unlike the table classes below, TYP
                /// carries its own Name, and its three nested classes hold the distinct Version
                /// values 1, 2 and 3, so a stored number selects exactly one of them, with Info as
                /// its readable label.
                /// </summary>
                public const string Name = "DB_TYP";

                public class QUATEREX
                {
                    public const int    Version = 1;
                    public const string Info    = "QUATEREX-DB";
                }
                public class EXPORT_ROLLE
                {
                    public const int    Version = 2;
                    public const string Info = "Export Rolle";
                }
                public class EXPORT_VORLAGE
                {
                    public const int Version = 3;
                    public const string Info = "Export Vorlage";
                }
            }

            // -- Default (nur zum Anewndungsstart) --
            public class Default
            {
                /// <summary>
                /// The pair Version 1 and Info "First" is the same one that QUATEREX_PAKET,
                /// QUATEREX_ZUGRUPPE, QUATEREX_ROLLE, QUATEREX_ROLLE_PAKET, QUATEREX_ROLLE_AUSWAHL
                /// and QUATEREX_TORVETO_SYSTEM carry as their current state, so number and label
                /// alone cannot tell those entries from this default.
                /// </summary>
                public const int Version = 1;
                public const string Info = "First";
            }

            // GLOBAL_VERSION -------------------------------------
            public class GLOBAL_VERSION
            {
                /// <summary>
                /// OLD is empty here although AKTUELL below is 2, so the earlier number 1 has no
                /// named constant for this table and any comparison with it has to use the literal.
                /// </summary>
                public class OLD
                {
                }
                /// <summary>
                /// Pattern shared by the tables below: AKTUELL gives the current Version and an
                /// Info label, and OLD, where it has members, names each earlier number as
                /// Version1, Version2 and so on, each equal to its suffix and all below
                /// AKTUELL.Version. Raising a table's version means adding the old number to OLD
                /// and increasing AKTUELL.
                /// </summary>
                public class AKTUELL
                {
                    public const int    Version             = 2;
                    public const string Info                = "Change";
                }
            }
            // GLOBAL_COMPUTER ------------------------------------
                public class QUATEREX_COMPUTER 
                {
                /// <summary>
                /// Despite the deeper indentation, QUATEREX_COMPUTER is a direct member of
                /// Tabelle_Version like its neighbours; this OLD lists four earlier steps, one for
                /// each number below the current 5.
                /// </summary>
                public class OLD
                {
                    public const int Version1 = 1;
                    public const int Version2 = 2;
                    public const int Version3 = 3;
                    public const int Version4 = 4;
                }
                public class AKTUELL
                {
                    /// <summary>
                    /// Current computer-table version. Its label "Check" is also the label of
                    /// QUATEREX_ROLLE_COMPUTER_PAKET at version 2, so Info alone does not identify
                    /// a table; read it together with the table name.
                    /// </summary>
                    public const int Version = 5;
                    public const string Info = "Check";
                }
            }
            // GLOBAL_AUFTRAG -------------------------------------
            public class QUATEREX_AUFTRAG
            {
                public class OLD
                {
                    /// <summary>
                    /// The single earlier order-table version; with AKTUELL at 2, the OLD and
                    /// AKTUELL numbers together cover 1 and 2 without a gap.
                    /// </summary>
                    public const int Version1 = 1;
                }
                public class AKTUELL
                {
                    public const int    Version = 2;
                    public const string Info    = "ImageKey";
                }
            }

            // GLOBAL_PAKET ---------------------------------------
            public class QUATEREX_PAKET
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    /// <summary>
                    /// Package table at version 1 with an empty OLD, so there is no earlier number
                    /// to compare a stored value against; any stored value other than 1 matches no
                    /// constant here.
                    /// </summary>
                    public const int Version 				= 1;
                    public const string Info                = "First";
                }
            }
            // GLOBAL_ZUGRUPPE ------------------------------------
            public class QUATEREX_ZUGRUPPE
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version = 1;
                    public const string Info = "First";
                }
            }
            // GLOBAL_ROLLE ---------------------------------------
            public class QUATEREX_ROLLE
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version = 1;
                    public const string Info = "First";
                }
            }

        // GLOBAL_ROLLE_PAKETE --------------------------------
            public class QUATEREX_ROLLE_PAKET
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version = 1;
                    public const string Info = "First";
                }
            }

            // GLOBAL_ROLLE_AUSWAHL -------------------------------
            public class QUATEREX_ROLLE_AUSWAHL
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version = 1;
                    public const string Info = "First";
                }
            }

            // GLOBAL_ROLLE_COMPUTER_PAKET ------------------------
            public class QUATEREX_ROLLE_COMPUTER_PAKET 
            {
                public class OLD
                {
                    /// <summary>
                    /// Only earlier number for the role-computer-package table; AKTUELL moves it to
                    /// 2.
                    /// </summary>
                    public const int Version1 = 1;
                }
                public class AKTUELL
                {
                    public const int    Version             = 2;
                    public const string Info                = "Check";
                }
            }
            // GLOBAL_EINSTELLUNGEN -------------------------------
            public class TORVETO_EINSTELLUNGEN
            {
            /// <summary>
            /// Despite the TORVETO prefix, this class sits in Tabelle_Version beside the QUATEREX
            /// tables and follows the same OLD/AKTUELL pattern, with earlier numbers 1 to 4 and
            /// current 5.
            /// </summary>
            public class OLD
                {
                 public const int Version1               = 1;
                 public const int Version2               = 2;
                 public const int Version3               = 3;
                 public const int Version4               = 4;
                }
                public class AKTUELL
                {
                 public const int   Version             = 5;
                 public const string Info                = "HDG Einstellung";
                }
            }

            // GLOBAL_SYSTEM --------------------------------------
            public class QUATEREX_TORVETO_SYSTEM
            {
                /// <summary>
                /// This entry breaks the OLD/AKTUELL pattern: Version and Info sit directly in the
                /// class, so code that reads X.AKTUELL.Version for the other tables must read
                /// QUATEREX_TORVETO_SYSTEM.Version here, and a search over AKTUELL classes would
                /// not find it.
                /// </summary>
                public const int    Version             = 1;
                public const string Info                = "First";
            }
        }

        public class Str
        {
            public class Directory
            {
                /// <summary>
                /// Plain folder names with no path separators, so they can be joined to a base
                /// directory, for example with Path.Combine, without doubling a separator.
                /// </summary>
                public const string FREIGABE_LOG = "LOG";
                public const string FREIGABE_PC = "PC";
            }
        }

        public class MAC
        {
            /// <summary>
            /// Length 17, the character count of a MAC written as six two-digit hex groups with
            /// five separators between them (6*2+5 = 17); the same address without separators has
            /// only 12 characters and would not match this length.
            /// </summary>
            public const int LNG = 17;
        }

        /// <summary>
        /// Positions in an image list. ERROR is -1, below every valid position, which starts at 0,
        /// so it can stand for no image; PFEIL_RECHTS_GRAU is position 34 and stays correct only
        /// while the list keeps that image at that place.
        /// </summary>
        public class ImageIdx
        {
            // von image_list_small
            public const int ERROR              = -1; 
             /// <summary>
             /// PfeilRechts16pxGrau aus image_list_small
             /// </summary>
            public const int PFEIL_RECHTS_GRAU = 34;
        }

        public class DateiExtension
        {
            /// <summary>
            /// Each extension includes its leading dot, the same form Path.GetExtension returns, so
            /// values can be compared or appended directly; default string equality is
            /// case-sensitive, so ".ZIP" would not equal ZIP here.
            /// </summary>
            public const string DKSDB       = ".dksdb";
            public const string MDB         = ".mdb";
            public const string INI         = ".ini";
            public const string ZIP         = ".zip";
            public const string PDF         = ".pdf";
            public const string CSV         = ".csv";
            public const string XLSM        = ".xlsm";
            public const string DKIVRL      = ".dkivrl";
        }

        /// <summary>
        /// Für QUATEREX und TORVETO-SQL-Server
        /// </summary>
        public class TabelleSql
        {
            /// <summary>
            /// These are static fields, not const, because their values come from resource lookups
            /// at run time. The initializers run in textual order the first time TabelleSql is
            /// used; if one lookup throws, the runtime raises TypeInitializationException and
            /// TabelleSql stays unusable for the rest of the process. Being writable statics, a
            /// value assigned anywhere is seen by every later reader.
            /// </summary>
            public static string GLOBAL_VERSION         = RESOURCE.Resource_Tabellen.Tabelle00_GLOBAL_VERSION;
            public static string GLOBAL_GROUPS          = RESOURCE.Resource_Tabellen.Tabelle01_GLOBAL_GROUPS;
            public static string GLOBAL_COMPUTER        = RESOURCE.Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER;
            /// <summary>
            /// The field name GLOBAL_PCW_PWD differs from the resource key it reads,
            /// Tabelle03_GLOBAL_PASSWORD; search by the key when tracing where the table name text
            /// comes from.
            /// </summary>
            public static string GLOBAL_PCW_PWD         = RESOURCE.Resource_Tabellen.Tabelle03_GLOBAL_PASSWORD;
            public static string GLOBAL_SHARE           = RESOURCE.Resource_Tabellen.Tabelle04_GLOBAL_SHARE;
            public static string GLOBAL_LOGON           = RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_LOGON;
            public static string QUATEREX_GLOBAL             = RESOURCE.Resource_Tabellen.Tabelle06_QUATEREX_GLOBAL;
            public static string QUATEREX_ZGRUPPE            = RESOURCE.Resource_Tabellen.Tabelle07_QUATEREX_ZUGRUPPE;
            public static string QUATEREX_ZGRUPPE_COMPUTER   = RESOURCE.Resource_Tabellen.Tabelle08_QUATEREX_ZUGRUPPE_COMPUTER;
            public static string QUATEREX_ZGRUPPE_PAKET      = RESOURCE.Resource_Tabellen.Tabelle09_QUATEREX_ZUGRUPPE_PAKET;
            public static string QUATEREX_ZGRUPPE_PAKET_VERARBEITUNG = RESOURCE.Resource_Tabellen.Tabelle10_QUATEREX_ZUGRUPPE_PAKET_VERARBEITUNG;
            public static string QUATEREX_TORVETO_GLOBAL         = RESOURCE.Resource_Tabellen.Tabelle11_QUATEREX_TORVETO_GLOBAL;
            public static string QUATEREX_TORVETO_AUFTRAG        = RESOURCE.Resource_Tabellen.Tabelle12_QUATEREX_TORVETO_AUFTRAG;
            public static string QUATEREX_TORVETO_SYSTEM         = RESOURCE.Resource_Tabellen.Tabelle13_QUATEREX_TORVETO_SYSTEM;
            public static string QUATEREX_TORVETO_EINSSTELLUNGEN = RESOURCE.Resource_Tabellen.Tabelle14_QUATEREX_TORVETO_EINSTELLUNGEN;
            public static string QUATEREX_TORVETO_LOGON          = RESOURCE.Resource_Tabellen.Tabelle15_QUATEREX_TORVETO_LOGON;
            public static string QUATEREX_GRUPPE             = RESOURCE.Resource_Tabellen.Tabelle17_QUATEREX_GRUPPE;
            public static string QUATEREX_COMPUTER           = RESOURCE.Resource_Tabellen.Tabelle18_QUATEREX_COMPUTER;
            public static string QUATEREX_PAKET              = RESOURCE.Resource_Tabellen.Tabelle19_QUATEREX_PAKET;
            public static string QUATEREX_AUFTRAG            = RESOURCE.Resource_Tabellen.Tabelle20_QUATEREX_AUFTRAG;
            public static string QUATEREX_ROLLE              = RESOURCE.Resource_Tabellen.Tabelle21_QUATEREX_ROLLE;
            public static string QUATEREX_ROLLE_PAKETE       = RESOURCE.Resource_Tabellen.Tabelle22_QUATEREX_ROLLE_PAKETE;
            public static string QUATEREX_ROLLE_AUSWAHL      = RESOURCE.Resource_Tabellen.Tabelle23_QUATEREX_ROLLE_AUSWAHL;
            public static string QUATEREX_ROLLE_COMPUTER_PAKET = RESOURCE.Resource_Tabellen.Tabelle24_QUATEREX_ROLLE_COMPUTER_PAKET;
            public static string QUATEREX_ROLLE_PAKET_INSTALL = RESOURCE.Resource_Tabellen.Tabelle25_QUATEREX_ROLLE_PAKET_INSTALL;
            public static string QUATEREX_VIEW_COMPUTER      = RESOURCE.Resource_Tabellen.Tabelle26_QUATEREX_VIEW_COMPUTER;
            public static string QUATEREX_PAKET_EINSTELLUG   = RESOURCE.Resource_Tabellen.Tabelle27_QUATEREX_PAKET_EINSTELLUNG;
        }

        public class Sql
        {
            public class Idx
            {
                /// <summary>
                /// Default index 0. It differs from IDX_GROUP_NO_PARENTS (-1), so the two markers
                /// cannot be mistaken for each other in a comparison.
                /// </summary>
                public const int Default = 0;
            }

            public class DataType
            {
                /// <summary>
                /// Column type names written into SQL text. ZAHL uses INTEGER while JANEIN uses
                /// INT, two different spellings for whole-number columns.
                /// </summary>
                public const string ZAHL = "INTEGER";
                public const string TEXT = "TEXT";
                /// <summary>
                /// MEMO and TEXT give the same type text, so a column's declared type cannot show
                /// whether it was created as memo or as text.
                /// </summary>
                public const string MEMO = "TEXT";
                public const string JANEIN = "INT";
            }
        }

        #region ******************** QUATEREX *********************************
        // -----------------------------------------------------------------


        #region Global_Version
        
        /// <summary>
            /// .SQL-Definition der Version
            /// </summary>
            public class Global_Version_FN
        {
            /// <summary>
            /// Column names of the version table. NAME, VERSION and INFO match by name the Name,
            /// Version and Info constants in Tabelle_Version, and LAST_CHANGE adds a further column
            /// with no counterpart there.
            /// </summary>
            public static string IDX        = RESOURCE.Resource_FeldnameQUATEREX.Version00_IDX;
            public static string NAME       = RESOURCE.Resource_FeldnameQUATEREX.Version01_Name;
            public static string VERSION    = RESOURCE.Resource_FeldnameQUATEREX.Version02_Version;
            public static string LAST_CHANGE = RESOURCE.Resource_FeldnameQUATEREX.Version03_LastChange;
            public static string INFO       = RESOURCE.Resource_FeldnameQUATEREX.Version04_Info;
        }
        #endregion

        #region Global_Logon
        public class Global_Logon_FN
        {
            /// <summary>
            /// Same four columns as torvetoLogonFN apart from its GRUPPE, but read from
            /// Resource_FeldnameQUATEREX instead of Resource_FeldnameTORVETO, so the two sets of
            /// names can differ even where the member names agree.
            /// </summary>
            public static string IDX = RESOURCE.Resource_FeldnameQUATEREX.Logon00_IDX;
            public static string USER = RESOURCE.Resource_FeldnameQUATEREX.Logon01_User;
            public static string PASSWORD = RESOURCE.Resource_FeldnameQUATEREX.Logon02_Password;
            public static string DOMAIN = RESOURCE.Resource_FeldnameQUATEREX.Logon03_Domain;
        }
        #endregion

        #region Global_PcwPwd
        public class Global_PcwPwd_FN
        {
            /// <summary>
            /// Two columns only, the row index and the password; the computer table's
            /// IDX_GLOBAL_PCW_PWD column carries the same name part as this table.
            /// </summary>
            public static string IDX = RESOURCE.Resource_FeldnameQUATEREX.PcwPw00_IDX;
            public static string PASSWORD = RESOURCE.Resource_FeldnameQUATEREX.PcwPW01_Password;
        }
        #endregion

        #region Global_Share
        /// <summary>
        /// Declared as a struct, unlike some neighbours; since it has only static members this
        /// makes no difference to callers, who never need an instance.
        /// </summary>
        public struct Global_Share_FN
        {

            public static string IDX             = RESOURCE.Resource_FeldnameQUATEREX.Share00_IDX;
            public static string NAME            = RESOURCE.Resource_FeldnameQUATEREX.Share01_Name;
            public static string PAKETE          = RESOURCE.Resource_FeldnameQUATEREX.Share02_Pakete;
            public static string USER            = RESOURCE.Resource_FeldnameQUATEREX.Share03_User;
            public static string PASSWORD        = RESOURCE.Resource_FeldnameQUATEREX.Share04_Password;
        }
        #endregion


        #region Global
        /// <summary>
        /// Global option columns. LOCK_MT, PCW_ON, PC_OFF, ABBRUCH_START, ABBRUCH_ZEIT,
        /// INSTALL_SOFORT, INSTALL_TAG, INSTALL_TIME_VON, INSTALL_TIME_BIS and IDX_GLOBAL_SHARE
        /// also appear in gruppeFN, but read different resource keys (Global.. here, Gruppe..
        /// there), so the same member name can map to different column text in the two tables.
        /// </summary>
        public struct globalFN
        {
            public static string IDX = RESOURCE.Resource_FeldnameQUATEREX.Global00_IDX;
            public static string IDX_GLOBAL_SHARE = RESOURCE.Resource_FeldnameQUATEREX.Global01_IDX_GLOBAL_SHARE;
            public static string TIMEOUT_CONNECT = RESOURCE.Resource_FeldnameQUATEREX.Global02_Timeout_Connect;
            public static string WAIT_RECONNECT = RESOURCE.Resource_FeldnameQUATEREX.Global03_Wait_Reconnect;
            public static string AUTO_CHECK = RESOURCE.Resource_FeldnameQUATEREX.Global04_Auto_Check;
            public static string LOCK_MT = RESOURCE.Resource_FeldnameQUATEREX.Global05_Maus_und_Tastatur_sperren;
            public static string PCW_ON = RESOURCE.Resource_FeldnameQUATEREX.Global06_PC_Wächter_einschalten;
            public static string PC_OFF = RESOURCE.Resource_FeldnameQUATEREX.Global07_PC_ausschalten;
            public static string ABBRUCH_START = RESOURCE.Resource_FeldnameQUATEREX.Global08_Maximale_Starts;
            /// <summary>
            /// ABBRUCH_ZEIT reads the key Global09_InstallTime_Max and INSTALL_TIME_MIN reads
            /// Global14_InstallTime_Min, so member and key names differ; trace columns by key
            /// number rather than by member name.
            /// </summary>
            public static string ABBRUCH_ZEIT = RESOURCE.Resource_FeldnameQUATEREX.Global09_InstallTime_Max;
            public static string INSTALL_SOFORT = RESOURCE.Resource_FeldnameQUATEREX.Global10_Install_Sofort;
            public static string INSTALL_TAG = RESOURCE.Resource_FeldnameQUATEREX.Global11_Install_Tag;
            public static string INSTALL_TIME_VON = RESOURCE.Resource_FeldnameQUATEREX.Global12_Install_Von;
            public static string INSTALL_TIME_BIS = RESOURCE.Resource_FeldnameQUATEREX.Global13_Install_Bis;
            public static string INSTALL_TIME_MIN = RESOURCE.Resource_FeldnameQUATEREX.Global14_InstallTime_Min;
            public static string INI_GUID = RESOURCE.Resource_FeldnameQUATEREX.Global15_INI_Guid;
            public static string BACKUP_PATH = RESOURCE.Resource_FeldnameQUATEREX.Global16_BackupPath;
            public static string BACKUP_PERIODE = RESOURCE.Resource_FeldnameQUATEREX.Global17_BackupPeriode;
            public static string BACKUP_LASTTIMME = RESOURCE.Resource_FeldnameQUATEREX.Global18_BackupLastTime;
            public static string PASSWORD_VISIBLE = RESOURCE.Resource_FeldnameQUATEREX.Global19_PasswordVisible;
        }
        #endregion- Global

        #region Paket
        public class paketFN
        {
            /// <summary>
            /// Package columns, keys Paket00 to Paket15 in order, sixteen in all.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.Paket00_IDX;
            public static string BESCHREIBUNG      = RESOURCE.Resource_FeldnameQUATEREX.Paket01_Beschreibung;
            public static string NAME              = RESOURCE.Resource_FeldnameQUATEREX.Paket02_Name;
            public static string ID                = RESOURCE.Resource_FeldnameQUATEREX.Paket03_ID;
            public static string VERSION           = RESOURCE.Resource_FeldnameQUATEREX.Paket04_Paket_Version;
            public static string DATEI_NAME        = RESOURCE.Resource_FeldnameQUATEREX.Paket05_Dateiname;
            public static string UNINSTALL         = RESOURCE.Resource_FeldnameQUATEREX.Paket06_Deinstallierbar;
            public static string KONFIGUARTIONSPAKET= RESOURCE.Resource_FeldnameQUATEREX.Paket07_Konfigurationspaket;
            public static string NOT_SHOWN         = RESOURCE.Resource_FeldnameQUATEREX.Paket08_NotShown;
            public static string CREATOR           = RESOURCE.Resource_FeldnameQUATEREX.Paket09_Creator;
            public static string SETUP_OK          = RESOURCE.Resource_FeldnameQUATEREX.Paket10_SetupOK;
            /// <summary>
            /// Column for the package priority; Const.PAKET_PRIORITAET_STANDARD holds the standard
            /// number 3.
            /// </summary>
            public static string PRIORITAET        = RESOURCE.Resource_FeldnameQUATEREX.Paket11_Priorität;
            public static string PAKET_INI         = RESOURCE.Resource_FeldnameQUATEREX.Paket12_Paket_Ini;
            public static string HINWEIS           = RESOURCE.Resource_FeldnameQUATEREX.Paket13_Hinweis;
            public static string RETURN_CODE_OK    = RESOURCE.Resource_FeldnameQUATEREX.Paket14_ReturnCodeOK;
            public static string DATUM             = RESOURCE.Resource_FeldnameQUATEREX.Paket15_Datum;
        }

        /// <summary>
        /// Enthält die Einstellungen der Schertparameter, die im View definiert werden
        /// (FTP_View_install_B)
        /// </summary>
        public class paketEinstellungFN
        {
            /// <summary>
            /// Member for member the same as paketFN and reading the same resource keys, so both
            /// classes yield the same column names. They are separate fields, though: editing one
            /// initializer or assigning one at run time affects only that class.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.Paket00_IDX;
            public static string BESCHREIBUNG      = RESOURCE.Resource_FeldnameQUATEREX.Paket01_Beschreibung;
            public static string NAME              = RESOURCE.Resource_FeldnameQUATEREX.Paket02_Name;
            public static string ID                = RESOURCE.Resource_FeldnameQUATEREX.Paket03_ID;
            public static string VERSION           = RESOURCE.Resource_FeldnameQUATEREX.Paket04_Paket_Version;
            public static string DATEI_NAME        = RESOURCE.Resource_FeldnameQUATEREX.Paket05_Dateiname;
            public static string UNINSTALL         = RESOURCE.Resource_FeldnameQUATEREX.Paket06_Deinstallierbar;
            public static string KONFIGUARTIONSPAKET= RESOURCE.Resource_FeldnameQUATEREX.Paket07_Konfigurationspaket;
            public static string NOT_SHOWN         = RESOURCE.Resource_FeldnameQUATEREX.Paket08_NotShown;
            public static string CREATOR           = RESOURCE.Resource_FeldnameQUATEREX.Paket09_Creator;
            public static string SETUP_OK          = RESOURCE.Resource_FeldnameQUATEREX.Paket10_SetupOK;
            public static string PRIORITAET        = RESOURCE.Resource_FeldnameQUATEREX.Paket11_Priorität;
            public static string PAKET_INI         = RESOURCE.Resource_FeldnameQUATEREX.Paket12_Paket_Ini;
            public static string HINWEIS           = RESOURCE.Resource_FeldnameQUATEREX.Paket13_Hinweis;
            public static string RETURN_CODE_OK    = RESOURCE.Resource_FeldnameQUATEREX.Paket14_ReturnCodeOK;
            public static string DATUM             = RESOURCE.Resource_FeldnameQUATEREX.Paket15_Datum;
        }

        #endregion - Paket


        // -----------------------------------------------------------------
        #region Gruppe
        /***************** Global_Gruppe ********************************/
        public struct gruppeFN
        {
            /// <summary>
            /// Group columns, keys Gruppe00 to Gruppe13. IDX_PARENTS names the parent-index column;
            /// the no-parent value -1 is Const.IDX_GROUP_NO_PARENTS.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.Gruppe00_IDX;
            public static string NAME              = RESOURCE.Resource_FeldnameQUATEREX.Gruppe01_Name;
            public static string NAME_TEST_CHANGE  = RESOURCE.Resource_FeldnameQUATEREX.Gruppe02_NameTestChange;
            public static string LOCK_MT           = RESOURCE.Resource_FeldnameQUATEREX.Gruppe03_MT_Sperren;
            public static string PCW_ON            = RESOURCE.Resource_FeldnameQUATEREX.Gruppe04_PCW_On;
            public static string PC_OFF            = RESOURCE.Resource_FeldnameQUATEREX.Gruppe05_PC_Off;
            public static string ABBRUCH_START     = RESOURCE.Resource_FeldnameQUATEREX.Gruppe06_Abbruch_Start;
            public static string ABBRUCH_ZEIT      = RESOURCE.Resource_FeldnameQUATEREX.Gruppe07_Abbruch_Zeit;
            public static string INSTALL_SOFORT    = RESOURCE.Resource_FeldnameQUATEREX.Gruppe08_Install_Sofort;
            public static string INSTALL_TAG       = RESOURCE.Resource_FeldnameQUATEREX.Gruppe09_Install_Tag;
            public static string INSTALL_TIME_VON  = RESOURCE.Resource_FeldnameQUATEREX.Gruppe10_Install_Von;
            public static string INSTALL_TIME_BIS  = RESOURCE.Resource_FeldnameQUATEREX.Gruppe11_Install_Bis;
            public static string IDX_GLOBAL_SHARE   = RESOURCE.Resource_FeldnameQUATEREX.Gruppe12_IDX_GLOBAL_SHARE;
            public static string IDX_PARENTS       = RESOURCE.Resource_FeldnameQUATEREX.Gruppe13_IDX_Parents;
        }

        /// <summary>
        /// Default-Werte für die Optionen
        /// </summary>
        public class OptionDefault
        {
            /// <summary>
            /// Fallback option values, held in writable static fields: assigning one changes the
            /// default for every later reader in the process. ABBRUCH_START and ABBRUCH_ZEIT are
            /// text ("6", "1h") rather than numbers, so any reader has to parse them;
            /// INSTALL_ZEIT_VON and INSTALL_ZEIT_BIS both hold "00:00".
            /// </summary>
            public static bool   LOCK_MT               = false;
            public static bool   PCW_EINSCHALTEN       = true;
            public static bool   PC_AUSSCHALTEN        = false;
            public static string ABBRUCH_START         = "6";
            public static string ABBRUCH_ZEIT          = "1h";
            public static bool   INSTALL_SOFORT        = true;
            /// <summary>
            /// Copies the reference held in InstallTag.MO when OptionDefault is first initialized,
            /// which makes InstallTag's own initializers run first. A later assignment to
            /// InstallTag.MO does not change this field, because only the string reference was
            /// copied.
            /// </summary>
            public static string INSTALL_TAG           = Const.InstallTag.MO;
            public static string INSTALL_ZEIT_VON      = "00:00";
            public static string INSTALL_ZEIT_BIS      = "00:00";
        }

        /// <summary>
        /// Install_Tag in Relation zur Zeile
        /// </summary>
        public struct InstallTag
        {
            /// <summary>
            /// Nine day entries: seven weekdays plus WD and WE. The texts come from resource
            /// lookups, not literals, so a stored day name matches one of these only if it equals
            /// the text the resource returned, character for character.
            /// </summary>
            public static string MO = RESOURCE.Resource_Main.String01_Montag;
            public static string DI = RESOURCE.Resource_Main.String02_Dienstag;
            public static string MI = RESOURCE.Resource_Main.String03_Mittwoch;
            public static string DO = RESOURCE.Resource_Main.String04_Donnerstag;
            public static string FR = RESOURCE.Resource_Main.String05_Freitag;
            public static string SA = RESOURCE.Resource_Main.String06_Sonnabend;
            public static string SO = RESOURCE.Resource_Main.String07_Sonntag;
            public static string WD = RESOURCE.Resource_Main.String08_Wochentag;
            public static string WE = RESOURCE.Resource_Main.String09_Wochenende;
        }

        #endregion Global_Gruppe

        #region Computer (Not QUATEREX)
        public struct Global_ComputerFN
        {
            /// <summary>
            /// Computer columns shared beyond QUATEREX, keys Computer00 to Computer08.
            /// QUATEREX_ComputerFN below takes Computer09 to Computer20 and repeats only IDX
            /// (Computer00), so the two structs cover each key from 00 to 20 once, with the row
            /// index named alike in both.
            /// </summary>
            public static string IDX                      = RESOURCE.Resource_FeldnameQUATEREX.Computer00_IDX;
            public static string NAME                     = RESOURCE.Resource_FeldnameQUATEREX.Computer01_Name;
            public static string BESCHREIBUNG             = RESOURCE.Resource_FeldnameQUATEREX.Computer02_Beschreibung;
            /// <summary>
            /// The MAC column; Const.MAC.LNG gives 17 as the expected text length.
            /// </summary>
            public static string MAC_ADRESSE              = RESOURCE.Resource_FeldnameQUATEREX.Computer03_MAC;
            public static string IDX_GLOBAL_GROUPS        = RESOURCE.Resource_FeldnameQUATEREX.Computer04_IDX_GLOBAL_GROUPS;
            public static string IDX_GLOBAL_PCW_PWD      = RESOURCE.Resource_FeldnameQUATEREX.Computer05_IDX_GLOBAL_PCW_PWD;
            public static string IDX_GLOBAL_LOGON_WIN    = RESOURCE.Resource_FeldnameQUATEREX.Computer06_IDX_GLOBAL_LOGON_WIN;
            public static string IDX_GLOBAL_LOGON_REMOTE = RESOURCE.Resource_FeldnameQUATEREX.Computer07_IDX_GLOBAL_LOGON_REMOTE;
            public static string IDX_GLOBAL_SHARE         = RESOURCE.Resource_FeldnameQUATEREX.Computer08_IDX_GLOBAL_SHARE;
        }
        #endregion - Computer

        #region Computer (nur QUATEREX)
        public struct QUATEREX_ComputerFN
        {
            /// <summary>
            /// Reads the same key as Global_ComputerFN.IDX, so both structs produce the same name
            /// for the index column.
            /// </summary>
            public static string IDX                      = RESOURCE.Resource_FeldnameQUATEREX.Computer00_IDX;
            public static string INI_DATEI                = RESOURCE.Resource_FeldnameQUATEREX.Computer09_INI_Datei;
            public static string INI_DATEI_LASTCHANGE     = RESOURCE.Resource_FeldnameQUATEREX.Computer10_INI_Datei_lastChange;
            public static string GUID_LAST_AUFTRAG        = RESOURCE.Resource_FeldnameQUATEREX.Computer11_GUID_Last_Auftrag;
            public static string GUID2_LAST_AUFTRAG       = RESOURCE.Resource_FeldnameQUATEREX.Computer12_GUID2_Last_Auftrag;
            public static string AUSWAHL                  = RESOURCE.Resource_FeldnameQUATEREX.Computer13_Auswahl;
            public static string TRIGGER_AUFTRAG          = RESOURCE.Resource_FeldnameQUATEREX.Computer14_Trigger_Auftrag;
            public static string IDX_GLOBAL_GROUPS_TEST_CHANGE = RESOURCE.Resource_FeldnameQUATEREX.Computer15_IDX_GLOBAL_GROUPS_TEST_CHANGE;
            public static string WINREG_KEY               = RESOURCE.Resource_FeldnameQUATEREX.Computer16_WindowsReg_Key;
            public static string WINREG_BESITZER          = RESOURCE.Resource_FeldnameQUATEREX.Computer17_WindowsReg_Besitzer;
            public static string WINREG_ORGANISATION      = RESOURCE.Resource_FeldnameQUATEREX.Computer18_WindowsReg_Organisation;
            public static string MAC_DEFAULT              = RESOURCE.Resource_FeldnameQUATEREX.Computer19_MAC_Default;
            public static string IDX_LOGON_STANDARDBENUTZER = RESOURCE.Resource_FeldnameQUATEREX.Computer20_IDX_LOGON_STANDARDBENUTZER;

        }
        #endregion - Computer nur für QUATEREX

        #region Auftrag
        public class auftragFN
        {
            /// <summary>
            /// Order columns, keys Auftrag00 to Auftrag26 in order, 27 in all. PLANUNG_SOLL,
            /// PLANUNG_FORCE and PLANUNG_CLRREG form a triple matched by AUFTRAG_SOLL,
            /// AUFTRAG_FORCE and AUFTRAG_CLRREG, with AUFTRAG_TMP between the two groups.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.Auftrag00_IDX;
            public static string IDX_COMPUTER      = RESOURCE.Resource_FeldnameQUATEREX.Auftrag01_IDX_Computer;
            public static string IDX_PAKET         = RESOURCE.Resource_FeldnameQUATEREX.Auftrag02_IdxPaket;
            public static string PLANUNG_SOLL      = RESOURCE.Resource_FeldnameQUATEREX.Auftrag03_PlanungSoll;
            public static string PLANUNG_FORCE     = RESOURCE.Resource_FeldnameQUATEREX.Auftrag04_PlanungForce;
            public static string PLANUNG_CLRREG    = RESOURCE.Resource_FeldnameQUATEREX.Auftrag05_PlanungClrReg;
            public static string AUFTRAG_TMP       = RESOURCE.Resource_FeldnameQUATEREX.Auftrag06_AuftragTmp;
            public static string AUFTRAG_SOLL      = RESOURCE.Resource_FeldnameQUATEREX.Auftrag07_AuftragSoll;
            public static string AUFTRAG_FORCE     = RESOURCE.Resource_FeldnameQUATEREX.Auftrag08_AuftragForce;
            public static string AUFTRAG_CLRREG    = RESOURCE.Resource_FeldnameQUATEREX.Auftrag09_AuftragClrReg;
            public static string LAST_WRITE_TIME   = RESOURCE.Resource_FeldnameQUATEREX.Auftrag10_Last_Write_Time;
            public static string GUID_AUFTRAG      = RESOURCE.Resource_FeldnameQUATEREX.Auftrag11_Guid_Auftrag;
            public static string GUID_PAKET        = RESOURCE.Resource_FeldnameQUATEREX.Auftrag12_Guid_Paket;
            public static string ID                = RESOURCE.Resource_FeldnameQUATEREX.Auftrag13_ID;
            public static string VERSION           = RESOURCE.Resource_FeldnameQUATEREX.Auftrag14_Version;
            public static string DATUM             = RESOURCE.Resource_FeldnameQUATEREX.Auftrag15_Datum;
            public static string PAKETNAME         = RESOURCE.Resource_FeldnameQUATEREX.Auftrag16_Paket_Name;
            /// <summary>
            /// Mode column; the numbers it can be compared with are named in Const.MODE at the end
            /// of this class.
            /// </summary>
            public static string MODE              = RESOURCE.Resource_FeldnameQUATEREX.Auftrag17_Mode;
            public static string STATUS            = RESOURCE.Resource_FeldnameQUATEREX.Auftrag18_Status;
            public static string ERROR             = RESOURCE.Resource_FeldnameQUATEREX.Auftrag19_Error;
            public static string ERRTEXT           = RESOURCE.Resource_FeldnameQUATEREX.Auftrag20_Err_Text;
            public static string RETCODE           = RESOURCE.Resource_FeldnameQUATEREX.Auftrag21_Ret_Code;
            public static string ERRCODE           = RESOURCE.Resource_FeldnameQUATEREX.Auftrag22_Err_Code;
            public static string ENVIRONMEMTS      = RESOURCE.Resource_FeldnameQUATEREX.Auftrag23_Environments;
            public static string ERROR_DISABLE     = RESOURCE.Resource_FeldnameQUATEREX.Auftrag24_Error_Disable;
            public static string IDX_IMAGE         = RESOURCE.Resource_FeldnameQUATEREX.Auftrag25_IDX_Image;
            public static string KEY_IMAGE         = RESOURCE.Resource_FeldnameQUATEREX.Auftrag26_KEY_Image;
        }
        #endregion - Auftrag

        #region Auswahl
        /// <summary>
        /// .SQL-Definition der Auswahl
        /// </summary>
        public struct auswahlFN
        {
            /// <summary>
            /// Selection columns; IDX_COMPUTER here and in ZuGruppeFN reads different keys
            /// (Auswahl03 and ZuGruppe04), so the two column names need not match.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.Auswahl00_IDX;
            public static string NAME              = RESOURCE.Resource_FeldnameQUATEREX.Auswahl01_Name;
            public static string BESCHREIBUNG      = RESOURCE.Resource_FeldnameQUATEREX.Auswahl02_Beschreibung;
            public static string IDX_COMPUTER      = RESOURCE.Resource_FeldnameQUATEREX.Auswahl03_IDX_Computer;
        }
        #endregion Global_Auswahl

        #region Global_Gruppe
        /// <summary>
        /// .SQL-Definition der Gruppe
        /// </summary>
        public struct ZuGruppeFN
        {
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe00_IDX;
            public static string NAME              = RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe01_Name;
            public static string BESCHREIBUNG      = RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe02_Beschreibung;
            /// <summary>
            /// IDX_ZUGRUPPE reads the key ZuGruppe03_IDX_Gruppe, so member and key differ in name.
            /// </summary>
            public static string IDX_ZUGRUPPE      = RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe03_IDX_Gruppe;
            public static string IDX_COMPUTER      = RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe04_IDX_Computer;
            public static string IDX_PAKETE        = RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe05_IDX_Paket;
            public static string VERARBEITUNG      = RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe06_Verarbeitung;
        }
        #endregion Global_Gruppe

        #region Global_Rolle
        public struct rolleFN
        {
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.Rolle00_IDX;
            public static string NAME              = RESOURCE.Resource_FeldnameQUATEREX.Rolle01_Name;
            public static string BESCHREIBUNG      = RESOURCE.Resource_FeldnameQUATEREX.Rolle02_Beschreibung;
        }
        #endregion Global_Rolle

        #region Global_RollePakete
        public struct rollePaketeFN
        {
            /// <summary>
            /// Each row has its own IDX plus a role index and a package index, read from RollePaket
            /// keys 00 to 02.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.RollePaket00_IDX;
            public static string IDX_ROLLE         = RESOURCE.Resource_FeldnameQUATEREX.RollePaket01_IDX_Rolle;
            public static string IDX_PAKET         = RESOURCE.Resource_FeldnameQUATEREX.RollePaket02_IDX_Paket;
        }
        #endregion Global_RollePakete

        #region Global_RolleComputerPaket
        public struct rolleComputerFN
        {
            /// <summary>
            /// Besides its own IDX it names a role, a ZuGruppe and a computer index, all from
            /// RolleComputer keys 00 to 03.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.RolleComputer00_IDX;
            public static string IDX_ROLLE         = RESOURCE.Resource_FeldnameQUATEREX.RolleComputer01_IDX_Rolle;
            public static string IDX_ZUGRUPPE      = RESOURCE.Resource_FeldnameQUATEREX.RolleComputer02_IDX_ZuGruppe;
            public static string IDX_COMPUTER      = RESOURCE.Resource_FeldnameQUATEREX.RolleComputer03_IDX_Computer;
        }
        #endregion Global_RollePakete

        #region Global_RolleAwahl
        public struct rolleAuswahlFN
        {
            /// <summary>
            /// IDX_ROLLE_PAKET and SOLL sit beside a ZuGruppe index; SOLL is the only member here
            /// that is not an index.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameQUATEREX.RolleAuswahl00_IDX;
            public static string IDX_ZUGRUPPE      = RESOURCE.Resource_FeldnameQUATEREX.RolleAuswahl01_IDX_ZuGruppe;
            public static string IDX_ROLLE_PAKET   = RESOURCE.Resource_FeldnameQUATEREX.RolleAuswahl02_IDX_RollePaket;
            public static string SOLL              = RESOURCE.Resource_FeldnameQUATEREX.RolleAuswahl03_Soll;
        }
        #endregion Global_RollePakete
        #endregion ******************** QUATEREX *********************************
        // -----------------------------------------------------------------
        #region ******************** TORVETO *********************************
        /***************** TORVETO_Auftrag ********************************/
        public struct torvetoAuftagFN
        {
            /// <summary>
            /// TORVETO order columns. Keys such as Auftrag00_IDX also exist in the QUATEREX
            /// resource, but these read Resource_FeldnameTORVETO, so auftragFN.IDX and
            /// torvetoAuftagFN.IDX can hold different text.
            /// </summary>
            public static string IDX               = RESOURCE.Resource_FeldnameTORVETO.Auftrag00_IDX;
            public static string NAME              = RESOURCE.Resource_FeldnameTORVETO.Auftrag01_Name;
            public static string IDX_SYSTEM        = RESOURCE.Resource_FeldnameTORVETO.Auftrag02_IDX_System;
            public static string IDX_COMPUTER      = RESOURCE.Resource_FeldnameTORVETO.Auftrag03_IDX_Computer;
            public static string PLANUNG_SOLL      = RESOURCE.Resource_FeldnameTORVETO.Auftrag04_Planung_Soll;
            public static string MODE              = RESOURCE.Resource_FeldnameTORVETO.Auftrag05_Mode;
            public static string ERROR             = RESOURCE.Resource_FeldnameTORVETO.Auftrag06_Error;
            public static string INTALL_TIME       = RESOURCE.Resource_FeldnameTORVETO.Auftrag07_Installations_Zeit;
        }

        // ----------------------------------------------------------
        /***************** TORVETO_Einstellung ********************************/
        public struct torvetoEinstellungFN
        {
            /// <summary>
            /// Members appear out of key-number order (PC_NAME_INDIVIDUELL reads Einstellung17
            /// right after Einstellung03, and IDX_ADMIN reads Einstellung05 after Einstellung24),
            /// so the order of members here says nothing about column order in the table.
            /// </summary>
            public static string IDX                       = RESOURCE.Resource_FeldnameTORVETO.Einstellung00_IDX;
            public static string NAME                      = RESOURCE.Resource_FeldnameTORVETO.Einstellung01_Name;
            public static string IMAGE_ORDNER              = RESOURCE.Resource_FeldnameTORVETO.Einstellung02_Image_Ordner;
            public static string IDX_SYSTEM                = RESOURCE.Resource_FeldnameTORVETO.Einstellung03_IDX_System;
            public static string PC_NAME_INDIVIDUELL       = RESOURCE.Resource_FeldnameTORVETO.Einstellung17_PcName_Individuell;
            public static string PC_NAME_STAMM             = RESOURCE.Resource_FeldnameTORVETO.Einstellung18_PcName_Stamm;
            public static string PATITION_C_NAME           = RESOURCE.Resource_FeldnameTORVETO.Einstellung14_PartitionC_Name;
            public static string PATITION_C_GROESSE        = RESOURCE.Resource_FeldnameTORVETO.Einstellung13_PartitionC_Groesse;
            public static string PATITION_D_NAME           = RESOURCE.Resource_FeldnameTORVETO.Einstellung16_PartitionD_Name;
            public static string PATITION_D_GROESSE        = RESOURCE.Resource_FeldnameTORVETO.Einstellung15_PartitionD_Groesse;
            public static string IDX_HDD_AUFTEILUNG        = RESOURCE.Resource_FeldnameTORVETO.Einstellung12_Aufteilung_Festplatte;
            public static string DESKTOP_COMPUTER          = RESOURCE.Resource_FeldnameTORVETO.Einstellung19_Desktop_Computer;
            public static string DESKTOP_BENUTZERDATEIEN   = RESOURCE.Resource_FeldnameTORVETO.Einstellung20_Desktop_Benutzerdateien;
            public static string DESKTOP_NETZWERK          = RESOURCE.Resource_FeldnameTORVETO.Einstellung21_Desktop_Netzwerk;
            public static string DESKTOP_PAPIERKORB        = RESOURCE.Resource_FeldnameTORVETO.Einstellung22_Desktop_Papierkorb;
            public static string DESKTOP_SYSTEMSTEUERUNG   = RESOURCE.Resource_FeldnameTORVETO.Einstellung23_Desktop_Systemsteuerung;
            public static string EIGENE_DATEIEN_UMLENKEN   = RESOURCE.Resource_FeldnameTORVETO.Einstellung24_EigeneDateien_Umlenken;
            public static string IDX_ADMIN                 = RESOURCE.Resource_FeldnameTORVETO.Einstellung05_IDX_Benutzer_Admin;
            public static string ADMIN_KONTO_AKTIVIEREN    = RESOURCE.Resource_FeldnameTORVETO.Einstellung25_AdminKonto_Aktivieren;
            public static string IDX_BENUTZER_QUATEREX          = RESOURCE.Resource_FeldnameTORVETO.Einstellung07_IDX_Benutzer_QUATEREX;
            public static string PCW_SETUPVERZEICHNIS      = RESOURCE.Resource_FeldnameTORVETO.Einstellung26_Guard_Setupverzeichnis;
            public static string IDX_GRUPPE                = RESOURCE.Resource_FeldnameTORVETO.Einstellung08_IDX_Gruppe;
            public static string IDX_PCW_PWD               = RESOURCE.Resource_FeldnameTORVETO.Einstellung09_IDX_Guard_Kennwort;
            public static string IDX_BENUTZER_STANDARD     = RESOURCE.Resource_FeldnameTORVETO.Einstellung06_IDX_Benutzer_Standard;
            public static string PCW_SCHUTZ                = RESOURCE.Resource_FeldnameTORVETO.Einstellung29_Guard_Schutz;
            public static string DKD_INSTALL               = RESOURCE.Resource_FeldnameTORVETO.Einstellung30_DKD_Install;
            public static string IDX_MASTER                = RESOURCE.Resource_FeldnameTORVETO.Einstellung10_IDX_Master;
            public static string IDX_LIZENZ                = RESOURCE.Resource_FeldnameTORVETO.Einstellung11_IDX_Lizenz;
        }
        // ----------------------------------------------------------
        
        /***************** TORVETO_Global ********************************/
        public struct torvetoGlobalFN
        {
            /// <summary>
            /// Share name, user and password columns, plus the index column IDX_LAST_SYSTEM, beside
            /// the row index.
            /// </summary>
            public static string IDX                       = RESOURCE.Resource_FeldnameTORVETO.Global00_IDX;
            public static string FREIGABE_NAME             = RESOURCE.Resource_FeldnameTORVETO.Global01_Freigabe_Name;
            public static string FREIGABE_BENUTZER         = RESOURCE.Resource_FeldnameTORVETO.Global02_Freigabe_Benutzer;
            public static string FREIGABE_KENNWORT         = RESOURCE.Resource_FeldnameTORVETO.Global03_Freigabe_Kennwort;
            public static string IDX_LAST_SYSTEM           = RESOURCE.Resource_FeldnameTORVETO.Global04_IDX_LAST_SYSTEM;
        }
        // ----------------------------------------------------------
        /***************** TORVETO_System ********************************/
        public struct torvetoSystemFN
        {
            /// <summary>
            /// Windows version, edition and architecture columns beside the row index.
            /// </summary>
            public static string IDX                       = RESOURCE.Resource_FeldnameTORVETO.System00_IDX;
            public static string WINDOWS_VERSION           = RESOURCE.Resource_FeldnameTORVETO.System01_Windows_Version;
            public static string WINDOWS_EDITION           = RESOURCE.Resource_FeldnameTORVETO.System02_Windows_Edition;
            public static string WINDOWS_ARCHITEKTUR       = RESOURCE.Resource_FeldnameTORVETO.System03_Windows_Architektur;
        }
        // ----------------------------------------------------------
        /***************** TORVETO_Logon ********************************/
        public struct torvetoLogonFN
        {
            public static string IDX                       = RESOURCE.Resource_FeldnameTORVETO.Logon00_IDX;
            public static string USER                      = RESOURCE.Resource_FeldnameTORVETO.Logon01_User;
            public static string PASSWORD                  = RESOURCE.Resource_FeldnameTORVETO.Logon02_Password;
            public static string DOMAIN                    = RESOURCE.Resource_FeldnameTORVETO.Logon03_Domain;
            public static string GRUPPE                    = RESOURCE.Resource_FeldnameTORVETO.Logon04_Gruppe;
        }
        #endregion ******************** TORVETO *********************************
        #region ******************** FTP - Server *********************************
        /// <summary>
        /// FTP server names are const literals, not resource lookups: the compiler copies them into
        /// each calling assembly, so a change reaches other assemblies only after they are rebuilt,
        /// and renaming a column on the server means changing this file.
        /// </summary>
        public class FTP
        {
            // Die Tabelle
            public const string TABELLE_PAKETE = "Pakete";

            // Kategorien
            public class Kategorien
            {
                /// <summary>
                /// Category values compared as exact text; default string equality is ordinal and
                /// case-sensitive, so "softwarepaket" would not match SOFTWAREPAKET.
                /// </summary>
                public const string SOFTWAREPAKET       = "Softwarepaket";
                public const string KONFIGURATIONSPAKET = "Konfigurationspaket";
                public const string SIGUPDATE           = "Sigupdate";
            }

            // Lizenztypen
            public class Lizenztyp
            {
                /// <summary>
                /// Same rules as the categories: exact, case-sensitive text.
                /// </summary>
                public const string KOSTENPFLICHTIG = "Kostenpflichtig";
                public const string FREEWARE        = "Freeware";
                public const string SHAREWARE       = "Shareware";
            }

            // Tabellen
            public struct paketeFN
            {
                /// <summary>
                /// This column name contains a non-ASCII letter (Ä), so any SQL text carrying it
                /// has to keep that character intact through encoding.
                /// </summary>
                public const string AKTIVITÄT = "Aktivität";
                public const string BESCHREIBUNG = "Beschreibung";
                public const string FREIE_PAKETE = "FreiePakete";
                public const string HERSTELLER = "Hersteller";
                public const string ID = "ID";
                public const string IDX = "IDX";
                public const string KATEGORIE = "Kategorie";
                public const string LIZENZTYP = "Lizenztyp";
                public const string PFAD_FTP     = "PfadFTP";
                public const string SOFTWARE_NAME = "Softwarename";
                public const string SOFTWARE_VERSION = "Softwareversion";
                public const string UNTERKATEGORIE   = "Unterkategorie";
                public const string VERSION = "Version";
                /// <summary>
                /// Per-release platform flag columns; WINXP is the one release without separate
                /// 32-bit and 64-bit columns.
                /// </summary>
                public const string WIN10_32BIT = "Win10_32Bit";
                public const string WIN10_64BIT = "Win10_64Bit";
                public const string WIN7_32BIT = "Win7_32Bit";
                public const string WIN7_64BIT = "Win7_64Bit";
                public const string WIN8_32BIT = "Win8_32Bit";
                public const string WIN8_64BIT = "Win8_64Bit";
                public const string WINXP = "WinXP";
                public const string ZIPDATEI = "Zipdatei";
                public const string GROESSE_ZIP = "GroesseZip";
                public const string PFAD_ICON           = "PfadIcon";
                public const string HINWEISE            = "Hinweise";
            }
        }
        #endregion

        // Pakete
        public struct MODE
        {
            /// <summary>
            /// TORVETO_KEIN has the same value as DEINSTALL (1), and TORVETO_INSTALL the same as INSTALL
            /// (2). A stored mode number therefore does not show which set it belongs to; only the
            /// table or column it came from decides that.
            /// </summary>
            public const int NO = 0;
            public const int DEINSTALL = 1;
            /// <summary>
            /// Under the names NO, DEINSTALL and INSTALL the values run 0, 1, 2, so a stored number
            /// above 2 or below 0 matches no named mode.
            /// </summary>
            public const int INSTALL = 2;
            /// <summary>
            /// The two TORVETO values reuse 1 and 2, so a switch over MODE cannot list both sets as
            /// separate cases.
            /// </summary>
            public const int TORVETO_KEIN = 1;
            public const int TORVETO_INSTALL = 2;
        }
    }

    /// <summary>
    /// Both helpers read from Assembly.GetExecutingAssembly, which returns the assembly containing
    /// this code, so they report the SQL library's own name and version, not those of the program
    /// that loads it.
    /// </summary>
    public class AssemblyGet
    {
        public static string Version()
        {
            // Version.ToString() with no argument gives all four parts,
            // major.minor.build.revision.
            string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return ver.Substring(0, ver.Length -2); // letze zwei Ziffern weg (build) - für den Anwender relevant
        } // func

        public static string Name()
        {
            // Simple name only, without version, culture or key, as AssemblyName.Name returns it.
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        } // func

    } // class
 }
