/*
 * Holds compile-time constants in nested classes: file names and extensions, open/save dialog
 * filter strings, relative folder paths, INI section, key and value names, tree node labels, and
 * numeric status and mode codes. Many constants are built from others by const concatenation, so
 * changing a base value such as QUATEREX_CONSOLE or a DateiExtension entry also changes every
 * value built from it. AssemblyGet reads the name and a shortened version of the assembly that
 * contains this code. QUATEREX_Form declares delegate types matching WinForms Control members and
 * works out where a child window opens. Nothing here holds runtime state, so no call order
 * applies.
 */
using System;

namespace MibeNor
{
    /// <summary>
    /// Every member is a const or a nested class of consts. C# copies const values into the
    /// assemblies that reference them when those assemblies are compiled, so a changed value here
    /// reaches another project only after that project is rebuilt as well.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// Base for the QUATEREX help file names in DateiName; for example, QUATEREX_CHM evaluates
        /// to "QUATEREX-Console.chm".
        /// </summary>
        public const string QUATEREX_CONSOLE = "QUATEREX-Console";
        /// <summary>
        /// These switches are const, so any branch that tests them is fixed when the code is built;
        /// turning one on or off takes a rebuild, not a settings change.
        /// </summary>
        public const Boolean BETA = false;
        public const string RC_TEXT = "";
        public const Boolean DEBUG = false;
        public const Boolean VAREXPERT_PAKET = false;
        /// <summary>
        /// Outer Boolean switch; inside DateiName, the string constant of the same name hides it,
        /// so there SQL_DLL means the file name.
        /// </summary>
        public const Boolean SQL_DLL = true;
        public const int PAKET_PRIORITAET_STANDARD = 3;
        public const int MENU_ITEM_MAX = 5;

        /// <summary>
        /// Has the same value as IDX.PAKET_OHNE_DS below, but the two are separate constants;
        /// changing one does not change the other.
        /// </summary>
        public const int IDX_PAKET_OHNE_DS = 0;

        public class Ver_INV
        {
            /// <summary>
            /// A string, not a number, so any comparison against it is a text comparison.
            /// </summary>
            public const string   Version = "1";
        } // class
         
        /// <summary>
        /// Two license type names kept as strings; equality checks on them are case-sensitive under
        /// ordinal comparison.
        /// </summary>
        public class LIZENZ_TYP
        {
            public const string TORVETO = "TORVETO";
            public const string  QUATEREX = "QUATEREX";
        } // class

        /// <summary>
        /// Two height values; STANDARD (520) is the larger and SMALL (300) the smaller.
        /// </summary>
        public class SIZE_HEIGHT
        {
            public const int STANDARD = 520;
            public const int SMALL = 300;
        } // class

        /// <summary>
        /// Inside Const, this nested class hides System.Guid, so code within Const must write
        /// System.Guid in full to reach the framework type.
        /// </summary>
        public class Guid
        {
            public const int MIN = 1;      // minimum eines GUID fuer QUATEREX gueltig
            public const int MAX = 9999;   // maximum eines GUID fuer QUATEREX gueltig
            /// <summary>
            /// -1 lies outside the MIN..MAX range of 1 to 9999 (inclusive), so it can never be
            /// taken for a valid value of that range.
            /// </summary>
            public const int NACH_UPDATE = -1; // So werden die Garts behandelt, die nach einem Upadte wegfallen
        }

        public class ERROR
        {
            public const int NO = 0;
            /// <summary>
            /// Error is signalled by -1 and success by 0. This is unlike ERROR.TORVETO, whose codes
            /// start at 1.
            /// </summary>
            public const int YES = -1;

            /// <summary>
            /// Values 1 and 2 overlap neither NO (0) nor YES (-1), so a single int can hold either
            /// kind of code without ambiguity.
            /// </summary>
            public class TORVETO
            {
                public const int Fertig = 1;
                public const int Unbestimmt = 2;
            }
        } // class
        
        public class IDX
        {
            /// <summary>
            /// Same value as the outer IDX_PAKET_OHNE_DS (0).
            /// </summary>
            public const int PAKET_OHNE_DS = 0;
        } // class

        public class MultiAuftrag
        {
            /// <summary>
            /// Differs from QuaterexIni.Value.LEER only in case ("Leer" and "leer"). An ordinal
            /// comparison treats them as different values.
            /// </summary>
            public const string AUFTRAG_LEER = "Leer";
        } // class
      
        public  class Support
        {
            /// <summary>
            /// Held as a string; it must be parsed, e.g. with int.Parse, before it can be used as a
            /// numeric port.
            /// </summary>
            public const string QUATEREX_MONITOR_PORT = "9710";
        } // class

        /// <summary>
        /// Bare file names with no folder part; callers supply the directory.
        /// </summary>
        public class DateiName
        {
            /// <summary>
            /// The name SQL_DLL here hides the Boolean Const.SQL_DLL inside this class.
            /// </summary>
            public const string SQL_DLL = "DRANODOR-SQL.dll";
            public const string TORVETO_DLL = "TORVETOLibrary.dll";

            public const string QUATEREX_CONFIG_INI = "QUATEREX.ini";
            public const string QUATEREX_CONFIG_CFG = "QUATEREXConsole.cfg";
            public const string DB_TMP = "QUATEREX_DB.tmp";
            /// <summary>
            /// Same string as QUATEREX_CHM below.
            /// </summary>
            public const string QUATEREX_HELP = QUATEREX_CONSOLE + ".chm";
            public const string QUATEREX_SUPPORT = "QUATEREX-Support.zip";
            public const string PAKET_INFO = "paketInfo.ini";
            public const string DKSPAKET_INI = "DranodorPacket.ini";
            public const string DKSPAKET_TXT = "DranodorPacket.txt";
            public const string DIALOG_BUILDER = "DlgBuilder.exe";
            public const string TEST_FREIGABE = "TestFreigabe.ini";
            public const string SETTINGS_INI = "Settings.ini";
            public const string INSTALL_CMD = "DranodorInstall.cmd";
            public const string UNINSTALL_CMD = "DranodorUninstall.cmd";
            public const string TEAM_VIEWER = "TeamViewerQS.exe";
            public const string QUATEREX_MONITOR = "QuaterexMonitor.exe";  
            /// <summary>
            /// Evaluates to "PaketeExport.dksdb". Consts may refer to DateiExtension even though it
            /// is declared further down the file.
            /// </summary>
            public const string PAKETE_EXPORT = "PaketeExport" + DateiExtension.DKSDB;
            public const string ROLLE_EXPORT = "RolleExport" + DateiExtension.DKSDB;


            /// <summary>
            /// Same value as QUATEREX_HELP: "QUATEREX-Console.chm".
            /// </summary>
            public const string QUATEREX_CHM = QUATEREX_CONSOLE + ".chm";
            /// <summary>
            /// Evaluates to "QUATEREX-Console.pdf"; the next line gives "QUATEREX-Console.htm".
            /// </summary>
            public const string QUATEREX_PDF = QUATEREX_CONSOLE + ".pdf";
            public const string QUATEREX_HTM = QUATEREX_CONSOLE + ".htm";

            /// <summary>
            /// This path is relative with no leading separator, e.g. "HELP\\QUATEREX-Console.chm".
            /// </summary>
            public const string QUATEREX_PATH_CHM = "HELP\\" + QUATEREX_CHM;
            /// <summary>
            /// Evaluates to "HELP\\QUATEREX-Console.pdf", relative like the CHM path above.
            /// </summary>
            public const string QUATEREX_PATH_PDF = "HELP\\" + QUATEREX_PDF;
            /// <summary>
            /// The .htm name is used as a folder, e.g. "HELP\\QUATEREX-Console.htm\\index.htm".
            /// </summary>
            public const string QUATEREX_PATH_HTM = "HELP\\" + QUATEREX_HTM + "\\index.htm";

            /// <summary>
            /// Unlike the QUATEREX help names, these TORVETO names are literals, so changing
            /// QUATEREX_CONSOLE leaves them unchanged.
            /// </summary>
            public const string TORVETO_CHM = "TORVETO-Console.chm";
            public const string TORVETO_PDF = "TORVETO-Console.pdf";
            public const string TORVETO_HTM = "TORVETO-Console.htm";

            public const string TORVETO_PATH_CHM = "HELP\\" + TORVETO_CHM;
            public const string TORVETO_PATH_PDF = "HELP\\" + TORVETO_PDF;
            /// <summary>
            /// As with QUATEREX_PATH_HTM, the .htm name acts as a folder:
            /// "HELP\\TORVETO-Console.htm\\index.htm".
            /// </summary>
            public const string TORVETO_PATH_HTM = "HELP\\" + TORVETO_HTM + "\\index.htm";

            public const string GLOBAL_INI = "AuftragGlobal.ini";
            /// <summary>
            /// Evaluates to "*.msi", a wildcard pattern of the kind used with directory file
            /// searches, not a single file name.
            /// </summary>
            public const string ALL_MSI = "*" + DateiExtension.MSI;
            public const string PCW_LIZENZ = "lizenz.dranodor";
            /// <summary>
            /// Evaluates to "DriveSetup32.msi"; the 64 variant below gives "DriveSetup64.msi".
            /// </summary>
            public const string DRIVE_SETUP_32 = "DriveSetup32" + DateiExtension.MSI;
            public const string DRIVE_SETUP_64 = "DriveSetup64" + DateiExtension.MSI;
            

        } // Class
        
        /// <summary>
        /// Each extension includes its leading dot, so it is appended straight to a base name with
        /// no separator added.
        /// </summary>
        public class DateiExtension
        {
            public const string  DKSDB = ".dksdb";
            public  const string MDB = ".mdb";
            public  const string INI = ".ini";
            public  const string ZIP = ".zip";
            public  const string PDF = ".pdf";
            public  const string CSV = ".csv";
            public  const string XLSM = ".xlsm";
            public  const string DKIVRL = ".dkivrl";
            public  const string ISO = ".iso";
            public  const string WIM = ".wim";
            public  const string INV = ".inv";
            public  const string MSI = ".msi";

            /// <summary>
            /// Holds the same text as WIM, so comparing an extension against these two cannot tell
            /// them apart.
            /// </summary>
            public  const string IMGAGE = ".wim"; // DranodorImage
        } // class
        
        /// <summary>
        /// Each string follows the WinForms FileDialog.Filter format of alternating
        /// "description|pattern" pairs. For example, DKSDB evaluates to "Datenbank
        /// (*.dksdb)|*.dksdb|All files (*.*)|*.*". The type-specific entry comes first, so a
        /// FilterIndex of 1 selects it.
        /// </summary>
        public class DateiFilter
        {
            public const string DKSDB = "Datenbank (*.dksdb)|*" + DateiExtension.DKSDB + "|All files (*.*)|*.*";
            /// <summary>
            /// Has three entries, not two: a .dksdb template, a .dkivrl template and all files,
            /// each with its own pattern.
            /// </summary>
            public const string VORLAGE = "Vorlage (*" + DateiExtension.DKSDB + ")|*" + DateiExtension.DKSDB + "|Vorlage (*" + DateiExtension.DKIVRL + ")|*" + DateiExtension.DKIVRL + "|All files (*.*)|*.*";
            public const string CSV = "csv files (*" + DateiExtension.CSV + ")|*" + DateiExtension.CSV + "|All files (*.*)|*.*";
            /// <summary>
            /// The pattern built here is "*.xlsm", taken from DateiExtension.XLSM.
            /// </summary>
            public const string XLSX = "Excel-Arbeitsmappe (*" + DateiExtension.XLSM + ")|*" + DateiExtension.XLSM + "|All files (*.*)|*.*";
            public const string ZIP = "zip files (*" + DateiExtension.ZIP + ")|*" + DateiExtension.ZIP + "|All files (*.*)|*.*";
            public const string INI = "ini files (*" + DateiExtension.INI + ")|*" + DateiExtension.INI +"|All files (*.*)|*.*";
            public const string PDF = "pdf files (*" + DateiExtension.PDF + ")|*" + DateiExtension.PDF + "|All files (*.*)|*.*";
            public const string MSI = "msi files (*" + DateiExtension.MSI + ")|*" + DateiExtension.MSI + "|All files (*.*)|*.*";
            /// <summary>
            /// A single entry, so the dialog offers only "*.*".
            /// </summary>
            public const string ALL = "all files (*.*)|*.*";
        } // class
        
        /// <summary>
        /// Inside Const, this nested class hides System.IO.Directory, so file-system calls made
        /// within Const must qualify the framework type.
        /// </summary>
        public class Directory
        {
            /// <summary>
            /// The only entry here that is a drive root and ends with a separator; the other names
            /// are bare folder names to be joined to a base.
            /// </summary>
            public  const string LW_C = "C:\\";
            public const string AC = "DRANODOR";
            public const string PAKETE = "PAKETE";
            public const string SAVE = "SAVE";    // Backup auf externen Media

            /// <summary>
            /// Each path builds on QUATEREX, so renaming QUATEREX moves every folder that begins
            /// with it.
            /// </summary>
            public class Temp
            {
                public const string QUATEREX = "QUATEREX";

                /// <summary>
                /// These paths are relative with no leading or trailing separator. Example:
                /// ZIP_INSTALL is "QUATEREX\\ZIP\\Install".
                /// </summary>
                public const string ZIP = QUATEREX + "\\ZIP";
                public const string ZIP_INSTALL = ZIP + "\\Install"; 

                /// <summary>
                /// Evaluates to "QUATEREX\\PcIni"; AUFTRAG and SUPPORT below follow the same
                /// pattern.
                /// </summary>
                public const string PCINI = QUATEREX + "\\PcIni";

                public const string AUFTRAG = QUATEREX + "\\Auftrag";

                public const string SUPPORT = QUATEREX + "\\Support";
                /// <summary>
                /// Evaluates to "QUATEREX\\Support\\DB".
                /// </summary>
                public const string SUPPORT_DB = SUPPORT + "\\DB"; // immer zusammen mit SUPPORT

                public const string PAKET_ERSTELLUNG = QUATEREX + "\\PaketErstellung";
                
                /// <summary>
                /// These three names do not start with QUATEREX; they are single folder names with
                /// no parent part.
                /// </summary>
                public const string INSTALL = "Install";
                public const string UNINSTALL = "Uninstall";
                public const string INSTALL_FILES = "InstallFiles";
                
                /// <summary>
                /// The class holds no instance fields, so an instance created through this public
                /// constructor carries no data.
                /// </summary>
                public Temp() { } //  Const Klasse 
            } // Class
            
            public class ApplicationData
            {
                /// <summary>
                /// Sits beside Quaterex.ROOT under "DRANODOR", not inside "QUATEREX-Console".
                /// </summary>
                public const string EXPORT = "DRANODOR\\Export"; // eine Ebene höher DRANODOR (Als Sub zum QUATEREX laueft das TORVETO)
                
                public class Quaterex
                {
                    /// <summary>
                    /// Relative, with no leading separator; the DB, Support and Vorlagen paths
                    /// below all extend it, e.g. VORLAGEN is
                    /// "DRANODOR\\QUATEREX-Console\\Vorlagen".
                    /// </summary>
                    public const string ROOT = "DRANODOR\\QUATEREX-Console";
                    /// <summary>
                    /// Evaluates to "DRANODOR\\QUATEREX-Console\\DB".
                    /// </summary>
                    public const string DB = ROOT + "\\DB";
                    /// <summary>
                    /// The folder name "DB Sicherung" contains a space, so this path must be quoted
                    /// wherever it is passed on a command line.
                    /// </summary>
                    public const string DB_SICHERUNG = ROOT + "\\DB Sicherung";
                    public const string SUPPORT = ROOT + "\\Support"; // server
                    public const string VORLAGEN = ROOT + "\\Vorlagen";

                } // Class
            } // Class

         } // Class
        
        /// <summary>
        /// Three string values; NAME has the same text, "Name", as PaketIni.Key.Kopf.NAME, but the
        /// two are separate constants.
        /// </summary>
        public class AnzeigePaket
        {
            public const string NAME = "Name";
            public const string BESCHREIBUNG = "Beschreibung";
            public const string DATEINAME = "Dateiname";
        } // class

        public class vorlageIni
        {
            /// <summary>
            /// Version numbers are held as strings, so comparing them by size needs parsing first;
            /// as plain text, "10" would sort before "3".
            /// </summary>
            public class Version
            {
                public const string V01 = "1"; //08.06.2017
                public const string V02 = "2"; // neu: 16.08.2017
                public const string AKTUELL = "3"; 
            } // class

            public class Sektion
            {
                public const string HEAD = "HEAD";
                public const string PAKET = "PAKET";
                
                /// <summary>
                /// Unlike HEAD and PAKET, this section name begins with a dot.
                /// </summary>
                public const string ENVIRONMENT = ".ENVIRONMENT";
            } // class

            public class Key
            {
                /// <summary>
                /// The key names use mixed case ("paketIdx", "paketName"), so under ordinal
                /// matching they must be written exactly as shown.
                /// </summary>
                public const string VERSION = "Version";
                public const string PAKET_IDX = "paketIdx";
                public const string PAKET_NAME = "paketName";
                public const string PAKET_VERSION = "paketVersion";
                public const string PAKET_WARTUNG = "paketWartung";
                public const string PAKET_INSTALL = "paketInstall";

            } // Class
        } // Class

        /// <summary>
        /// Tree labels are compared as text, so two constants with equal text cannot be told apart
        /// by label alone.
        /// </summary>
        public class Node
        {
            public const string ROOT = "Root";
            public const string ALLE_GRUPPE = "Alle Gruppen";
            public const string GLOBAL = "Global";          

            public const string VORLAGE = "Vorlage";
            /// <summary>
            /// Has the same text as SOFTWARE below ("Software").
            /// </summary>
            public const string VORLAGE_SOFTWARE = "Software";
            public const string VORLAGE_KONFIGURATION = "Konfiguration";

            public const string GRUPPE = "Gruppe";
            public const string ZUSATZGRUPPEN = "Zusatzgruppen";
            public const string STANDARD = "Standard";

            public const string COMPUTER = "Computer";
            public const string NEUE_COMPUTER = "Neue Computer"; // Nur Import DB 817 
            public const string COMPUTER_OHNE_PAKETE = "Computer ohne Pakete";
            public const string COMPUTER_MIT_PAKETE = "Computer mit Pakete";

            public const string SOFTWARE = "Software";
            public const string SOFTWARE_INSTALL = "Software Installieren";
            public const string SOFTWARE_DEINSTALL = "Software Deinstallieren";

            /// <summary>
            /// The text here ("Konfiguartion") is not equal to VORLAGE_KONFIGURATION
            /// ("Konfiguration") because of the letter order, so a match on one does not match the
            /// other. Str.Datenbank.TYP_KONFIG takes this value.
            /// </summary>
            public const string KONFIGURATION = "Konfiguartion";
            public const string PAKET = "Paket";
            public const string PAKETE = "Pakete"; // für PC
            public const string ALLE_PAKET = "Alle Paket";
            /// <summary>
            /// Same text as QuaterexIni.Key.PAKET_OHNE_DS ("PaketOhneDs").
            /// </summary>
            public const string PAKET_OHNE_DS = "PaketOhneDs";
            public const string PAKET_FORCE = "PaketForce";
            public const string PAKET_ERROR = "PaketError";
            public const string PAKET_CLEARREG = "PaketClrReg";
            public const string PAKETE_OK = "Pakete OK";
            public const string PAKETE_IN_PLANUNG = "Pakete in Planung";
            public const string PAKETE_FEHLERHAFT = "Pakete Fehlerhaft";
            public const string PAKETE_OHNE_DS = "Pakete ohne Datensatz";
            public const string PAKETE_AUS_DB = "Pakete aus Datenbank";

            /// <summary>
            /// QuaterexIni.Sektion.TORVETO and QuaterexIni.Key.TORVETO take their value from here.
            /// </summary>
            public const string TORVETO = "TORVETO";
            public const string STATUS = "Status";           

            public const string OPTIONEN = "Optionen";
            /// <summary>
            /// "EIN" and "AUS" are upper case, unlike the other labels in this class.
            /// </summary>
            public const string OPTIONEN_EIN = "EIN";
            public const string OPTIONEN_AUS = "AUS";
            
            public const string OPTIONEN_MT_SPERREN = "Maus und Tastatur sperren";
            public const string OPTIONEN_PCW_EIN = "PC-Wächter einschalten";
            public const string OPTIONEN_COMPUTER_AUS = "Computer ausschalten";
            public const string OPTIONEN_ABBRUCH_STARTS = "Installationsabbruch nach Starts";
            public const string OPTIONEN_ABBRUCH_ZEIT = "Installationsabbruch nach Zeit";
            
        }  // class

        public class NodeLevel
        {
            /// <summary>
            /// The values rise from 0 to 2 in the order all groups, group, computer.
            /// </summary>
            public const int  ALLE_GRUPPE = 0;
            public const int  GRUPPE = 1;
            public const int  COMPUTER = 2;

        } // Class

        /// <summary>
        /// Several values contain umlauts ("Täglich", "Wöchentlich"), so stored text matches only
        /// if it is written and read with the same encoding.
        /// </summary>
        public class SicherungPeriode
        {
            public const string NIEMALS = "Niemals";
            public const string TAEGLICH = "Täglich";
            public const string WOECHENTLICH = "Wöchentlich";
            public const string MOATLICH = "Monatlich";
        }

        public class Sql
        {
            public class Idx
            {
                public const int Default = 0;
            } // Class

            /// <summary>
            /// Keine is capitalised and the other three are lower case, so a case-sensitive
            /// comparison must keep this exact spelling.
            /// </summary>
            public class Aufgabe
            {
                public const string Keine   = "Keine";
                public const string Update = "update";
                public const string Add = "add";
                public const string Remove = "remove";
            } // Class
        } // Class

        public class Str
        {
            /// <summary>
            /// An OLE DB connection string part that names the Jet 4.0 provider, which opens Access
            /// .mdb files (see DateiExtension.MDB and DB_LEER). The Jet 4.0 provider is only
            /// available to 32-bit processes. The string has no trailing semicolon, so the part
            /// joined after it must start with ";".
            /// </summary>
            public const string PROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0";

            /// <summary>
            /// A file name is built as INI_DATEI_1 + name + INI_DATEI_2, e.g. "QUATEREX_X.ini".
            /// </summary>
            public const string INI_DATEI_1 = "QUATEREX_"; 
            /// <summary>
            /// Same text as DateiExtension.INI, but a separate constant.
            /// </summary>
            public const string INI_DATEI_2 = ".ini";

            /// <summary>
            /// LOG.DIRECTORY reuses this value, so renaming it also moves the log folder.
            /// </summary>
            public const string PATH_LOG = "LOG";
            public const string PATH_PC = "PC";
            public const string STANDARDCOMPUTER = "Standardcomputer";

            public const string BUTTON_AFTRAG_TEXT = "Gruppe wählen zum Übernehmen";

            public const string VER = "_ver";  // kompatibilitaet zu SQL-Server; statt szs.  OK H|Name Daten
            /// <summary>
            /// A bare .mdb file name with no folder part.
            /// </summary>
            public const string DB_LEER = "QUATEREX_Leer_V10.mdb";

            /// <summary>
            /// The text ends in a space, which is kept whenever the string is shown or joined with
            /// other text.
            /// </summary>
            public const string STR01 = "Die Console wird initalisiert, das kann einige Zeit dauern ";
           

            public const string FORCE = "Force";
            /// <summary>
            /// C# allows the umlaut in this identifier; the value is "Reg löschen".
            /// </summary>
            public const string REG_LÖSCHEN = "Reg löschen";

            // auswahl Menü
            public const string AUSWAHL_LETZTE = "Letzte Auswahl";
            public const string AUSAWHL_INDIVIDUELL = "Individuelle Auswahl";

      
            /// <summary>
            /// Status bar and menu captions; each value is the text shown to the user, not a code.
            /// </summary>
            public class Status
            {
                public const string AUSWAHL = "Auswahl Computer";
                public const string PLANUNG = "Auswahl Pakete";
                public const string ERZEUGEN = "Auftrag erzeugen";
                public const string ÜBERWACHEN = "Auftrag überwachen";
                public const string VORLAGE = "Vorlagen erstellen";
                public const string INFO = "Info";     
                public const string DATENBANK_ÖFFNEN = "Datenbank öffnen";
                public const string SUPPORTDATEI = "Supportdatei erstellen";
                public const string IMPORT_AC = "Import aus AdminConsole";
                public const string SCHLIESSEN = "Datenbank schließen";
                public const string BEENDEN = "Programm beenden";
                public const string DB_ZUGRUPPE = "Datenbank Zusatzgruppe";
                public const string DB_GRUPPE = "Datenbank Gruppe";
                public const string DB_COMPUTER = "Datenbank Computer";
                public const string DB_PAKETE = "Datenbank Pakete";
                public const string DS_NEU = "Datensatz neu";
                public const string DS_BEARBEITEN = "Datensatz bearbeiten";
                public const string GLOBAL_ERSTELLEN = "Globalen Auftrag erstellen";
                public const string GLOBAL_ERZEUGEN = "Globalen Auftrag erzeugen";
            }

            public class Datenbank
            {
                /// <summary>
                /// Takes its value from Node.SOFTWARE, so the database type text and the tree label
                /// change together.
                /// </summary>
                public const string TYP_SOFTWARE = Node.SOFTWARE;
                public const string TYP_KONFIG = Node.KONFIGURATION;
                
                /// <summary>
                /// In the database, booleans are the words "ja" and "nein". The settings file uses
                /// "True" and "False" (QuaterexIni.Value), so the two must not be mixed.
                /// </summary>
                public const string TRUE = "ja";
                public const string FALSE = "nein";

            } // Class

        } // Class
       
        /// <summary>
        /// Names used in the program's own settings file: section names, key names and the values
        /// stored under them.
        /// </summary>
        public class QuaterexIni
        {
            public class Sektion
            {
                public const string DATEI = "Datei";
                public const string BACKUP = "Backup";
                public const string FORM_START = "FormStart";
                /// <summary>
                /// One section name per split container, each ending in a digit; the identifier and
                /// value on the ÜBERWEACHE1 line contain "Ü".
                /// </summary>
                public const string SPLITTER_AUSWAHL1 = "SplitContainer_Auswahl1";
                public const string SPLITTER_PLANUNG1 = "SplitContainer_Planung1";
                public const string SPLITTER_PLANUNG2 = "SplitContainer_Planung2";
                public const string SPLITTER_ERZEUGEN1 = "SplitContainer_Erzeugen1";
                public const string SPLITTER_ERZEUGEN2  = "SplitContainer_Erzeugen2";
                public const string SPLITTER_ÜBERWEACHE1 = "SplitContainer_Überwachen1";
                public const string EINSTELLUNGEN = "Einstellungen";
                public const string FILTER = "Filter";
                /// <summary>
                /// This section name is tied to the tree label Node.TORVETO. Renaming the label
                /// renames the settings section too, and previously saved values are then not
                /// found.
                /// </summary>
                public const string TORVETO = Node.TORVETO;
                public const string LIZENZ = "Lizenz";

            
            } // class

            public class Key
            {
                /// <summary>
                /// In several keys below, the stored text differs from the identifier (for example
                /// DELETE_PAKET_DATEI is stored as "DeletePaketFile"), so a search of a settings
                /// file must look for the value, not the name.
                /// </summary>
                public const string LAST_DB_LOAD = "LastDBLoad";
                public const string VORLAGE_DB = "VorlageDB";
                public const string LAST_DB = "LastDB";
                public const string LAST_BACKUP = "LastBackup";
                public const string SUPPORT_DATEI = "SupportDatei";
                public const string LAST_DATEI_ROLLE_EXPORT = "LastDateiRolleExport";
                public const string LAST_DATEI_ROLLE_IMPORT = "LastDateiRolleImport";
                public const string LAST_DATEI_PAKETE_EXPORT = "LastDateiPaketeExport";
                public const string LAST_DATEI_PAKETE_IMPORT = "LastDateiPaketeImport";
                public const string HELP = "Help";

                public const string MAKE_HELP = "makehelp";
                public const string DIRECTORY = "Directory";
                public const string DIRECTORY_VORLAGE = "DirectoryVorlage";
                public const string DIRECTORY_PAKETE = "DirectoryPakete";
                public const string DIRECTORY_TORVETO = "DirectoryTORVETO";
                public const string DIRECTORY_INV_AUSSTATTUNG = "DirectoryInvAusstattung";
                public const string DIRECTORY_INV_AUSWERTUNG = "DirectoryInvAuswertung";
                public const string PERIODE_BACKUP = "PeriodeBackup";
                public const string PATH_BACKUP = "PathBackup";
                public const string WHITH_COLUMN_AUTO = "With_Column_Auto"; // AutoReduce
                /// <summary>
                /// A prefix ending in an underscore. The AUTO key above is exactly this prefix plus
                /// "Auto", so any key built by appending a suffix to this prefix would equal
                /// WHITH_COLUMN_AUTO if that suffix were "Auto".
                /// </summary>
                public const string WHITH_COLUMN = "With_Column_";
                public const string LOCATION_X = "LocationX";
                public const string LOCATION_Y = "LocationY";
                public const string MAIN_WIDTH = "MainWidth";
                public const string MAIN_HEIGHT = "MainHeight";
                public const string SPLITDISTANZ1 = "SplitDistanz1";
                public const string SPLITDISTANZ2 = "SplitDistanz2";
                public const string SPLITDISTANZ3 = "SplitDistanz3";
                public const string SPLITDISTANZ4 = "SplitDistanz4";
                public const string SPLITDISTANZ5 = "SplitDistanz5";
                public const string SPLITDISTANZ6 = "SplitDistanz6";
                public const string FILTER_WIDTH = "FilterWidth";
                public const string FILTER_HEIGHT = "FilterHeight";
                public const string IP_ADRESSE = "IpAdresse";
                public const string PORT = "Port";
                public const string ENABLE_TREE_ERZEUGEN = "EnableTreeErzeugen";
                public const string DELETE_PAKET_DATEI = "DeletePaketFile";
                /// <summary>
                /// Stored as "ShowNotice".
                /// </summary>
                public const string SHOW_HINWEISE = "ShowNotice";
                public const string COMPUTER_BEREINIGEN = "ComputerBereinigen";
                /// <summary>
                /// Stored as "SammelAuftrag".
                /// </summary>
                public const string MULTI_AUFTRAG = "SammelAuftrag";
                public const string ANZEIGE_PAKET = "AnzeigePaket"; 
                public const string SAVE_AKTUELLE_POSITION = "SaveAktuellePosition";
                /// <summary>
                /// The stored key contains "ö" and "ß", so an encoding mismatch when the file is
                /// written or read would keep the key from being found.
                /// </summary>
                public const string SAVE_AKTUELLE_GRÖSSE = "SaveAktuelleGrösse";
                public const string PAKET_OK = "PaketOK";
                public const string PAKET_IN_PLANUNG = "PaketInPlanung";
                public const string PAKET_FEHLERHAFT = "PaketFehlerhaft";
                /// <summary>
                /// Same text as Node.PAKET_OHNE_DS.
                /// </summary>
                public const string PAKET_OHNE_DS = "PaketOhneDs";
                public const string SHOW_KONFIGURATIONSPAKETE = "ShowKonfigurationspakete";
                public const string ERWEITERTES_MENU = "ErweitertesMenu";
                public const string LETZTE_AUSWAHL_SPEICHERN = "LetzteAuswahlSpeichern";
                public const string PAKETAUSWAHL_SOFORT_ÜBERNEHMEN = "PaketauswahlSofortÜbernehmen"; // Zwangsauswahl
                
                // FTP
                public const string FTP_SERVER_ADRESSE = "FtpServeradresse";
                public const string FTP_USER = "FtpUser";
                
                /// <summary>
                /// Same tie to Node.TORVETO as the section above, here used as a key name.
                /// </summary>
                public const string TORVETO = Node.TORVETO;
                public const string ROLLE = "Rolle";
                public const string SHUTDOWN = "ShutDown";
                public const string INVENTAR = "Inventar";
                public const string AUFTRAG_GLOBAL = "AuftragGlobal";
                /// <summary>
                /// Evaluates to "AuftragGlobalPath"; the next key evaluates to
                /// "AuftragGlobalPaketDirectory".
                /// </summary>
                public const string AUFTRAG_GLOBAL_PATH = AUFTRAG_GLOBAL + "Path";

                public const string AUFTRAG_GLOBAL_PAKET_DIRECTORY = AUFTRAG_GLOBAL + "PaketDirectory";
                public const string LOGON_KUNDENNUMMER = "LogonKundennummer";
                public const string LOGON_DATE_CHECK = "LogonDateCheck"; // merker für das letzte erfolgreiche prüfen; lt PCW
                public const string LOGON_DATE_CHECK_NEXT = "LogonDateCheckNext"; // merker für das letzte erfolgreiche prüfen; lt PCW
                public const string LOGON_ERROR = "LogonError";

                /// <summary>
                /// The identifier is LOGING, but the stored key is "Log".
                /// </summary>
                public const string LOGING = "Log"; // Die Console eigene Funktion
                public const string LICENSE = "License";
                public const string STARTBILDSCHIRM = "Startbildschirm";

            } // Class
            
            public class Value
            {
                /// <summary>
                /// Match the text produced by bool.ToString() in .NET ("True" and "False");
                /// bool.Parse accepts them regardless of case.
                /// </summary>
                public const string TRUE = "True";
                public const string FALSE = "False";
                public const string LEER = "leer"; // nicht gefunden INi
                public const string DRANODOR = "DRANODOR";  // Auftrag im DRANODOR-Verzeichnis und nicht im Auftraglocal
                public const string IXRORA = "IXRORA";
            } // Class

            /// <summary>
            /// License result codes held as strings ("0" to "3", then "9"), so they are compared as
            /// text. OK is "0", the same digit as ERROR.NO, but of string type.
            /// </summary>
            public class ErrorLizenz
            {
                public const string OK                  = "0";
                public const string SettingAnzahl       = "1";
                public const string SettingKundennummer = "2";
                public const string SettingMonate       = "3";
                public const string Unbestimmt          = "9";
            } // class

        } // Class

        public class AuftragIni
        {
            public class Sektion
            {
                public const string GLOBAL = "GLOBAL";
                public const string CONFIG = "CONFIG";
                public const string INSTALL = "INSTALL";
                public const string UNINSTALL = "UNINSTALL";
                /// <summary>
                /// A prefix: joining a computer name gives the section for that computer, e.g.
                /// "INSTALL." + "PC01" = "INSTALL.PC01"; UNINSTALL_PC works the same way.
                /// </summary>
                public const string INSTALL_PC = INSTALL + "."; // + pc-name
                public const string UNINSTALL_PC = UNINSTALL + "."; // + pc-name

                /// <summary>
                /// Stored as "ENVIRONMENT"; pcIni.Sektion.ENVIROMENT is "Environment", so the two
                /// differ in case and are not equal under ordinal comparison.
                /// </summary>
                public const string SETTINGS = "ENVIRONMENT"; // für globales INI
                public const string TIMER = "TIMER";
                /// <summary>
                /// Stored as "DELETE_PACKET_FROM_REPOSITORY", which does not resemble the
                /// identifier.
                /// </summary>
                public const string DELETE_REG = "DELETE_PACKET_FROM_REPOSITORY"; // für globales INI
            } // Class

            public class Key
            {
                public const string TIMESTAMP = "TimeStamp";
                public const string GUID = "GUID";
                public const string INSTALL = "Install";
                public const string UNINSTALL = "Uninstall";
                public const string INSTALL_NODS = "InstallNoDs";
                public const string UNINSTALL_NODS = "UninstallNoDs";
                                
                public const string PASSWORD = "Password";
                public const string LOGON_USER = "LogonUser";
                public const string LOGON_PASSWORD = "LogonPassword";
                public const string LOGON_DOMAIN = "LogonDomain";
                public const string LOGON_CHECK = "LogonCheck";
                /// <summary>
                /// The stored key is "MacAdress", so a lookup must use this exact text.
                /// </summary>
                public const string MAC_ADDRESS = "MacAdress";
                public const string CONNECT_TIME = "ConnectTimeout";
                public const string RECONNECT_WAIT = "ReconnectWait";
                public const string AUTO_CHECK = "AutoCheck";
                public const string DISABLE_INPUT = "DisableInput";
                public const string NO_PROTECT = "NoProtect";
                public const string SHUTDOWN = "Shutdown";
                public const string MAX_RUNS = "MaxRuns";
                public const string MAX_INSTALL_TIME = "MaxInstallTime";
                public const string INSTALL_NOW = "InstallNow"; // NoInstall
                public const string LOGON_SHELL = "LogonShell";
                public const string QUATEREX_MONITOR = "QuaterexMonitor";
                public const string USE_TRIGGER = "UseTrigger";
                public const string INSTALLON_SHUTDOWN = "InstallOnShutdown";  // Fuer DK-Installation Pruefung
                /// <summary>
                /// Stored as "InstallNowAfterDate", not a name built from INSTALLON_AFTERTIME.
                /// </summary>
                public const string INSTALLON_AFTERTIME = "InstallNowAfterDate";    // Fuer DK-Installation Pruefung      
                public const string KEY = "Key";    
            } // Class

            public class Value
            {
                public const string GLOBAL_PASSWORD = "<GLOBAL_PASSWORD>";
                /// <summary>
                /// Begins with a separator, so it can be added to a base path that has no trailing
                /// separator. Path.Combine would treat this value as rooted and drop the base path,
                /// so simple concatenation is the way to join it.
                /// </summary>
                public const string GLOBAL_PATH_PAKET = "\\Pakete";
                public const string CLEAR_PAKET = "ClearPaket";

            } // Class
        } // Class

        /// <summary>
        /// Inside PaketIni, the nested Directory class below hides Const.Directory; to reach
        /// Const.Directory from here, qualify it in full.
        /// </summary>
        public class PaketIni
        {
            public class Directory
            {
                /// <summary>
                /// An absolute path written in full; it does not use Directory.LW_C.
                /// </summary>
                public const string UNINSTALL = "C:\\DranodorInstall\\Uninstall";
            } // Class         

            public class Datei
            {
                /// <summary>
                /// Same text as DateiName.UNINSTALL_CMD, but the two are separate constants.
                /// </summary>
                public const string UNINSTALL = "DranodorUninstall.cmd";
            } // Class

            public class Sektion
            {
                public const string PACKET = "PACKET";
                public const string DIALOG = "DIALOG";
                /// <summary>
                /// Evaluates to "DIALOG.RESULTS", built from DIALOG.
                /// </summary>
                public const string DIALOG_RESULT = DIALOG+".RESULTS";
                public const string RETURN_CODE = "RETURN_CODE";
                public const string HINWEIS = "HINWEIS";
                public const string MSI = "MSI";
                public const string CONTROLS = "CONTROLS";

            } // class

            public class Key
            {
                public const string HINWEIS_1 = "Hinweis1";

                public class Error
                {
                    public const string OK = "OK";
                } // Class

                public class Kopf
                {
                    public const string ID = "ID";
                    public const string NAME = "Name";
                    public const string TYP = "Typ";
                    public const string VERSION = "Version";
                    public const string COMMENT = "Comment";
                    public const string CREATOR = "Creator";
                    public const string CREATED = "Created";
                    public const string DISPLAY = "Display";
                    /// <summary>
                    /// INSTALL ("Install") and UNINSTALL_CMD ("UninstallCmd") have the same text as
                    /// Inst.INSTALL and Deinst.UNINSTALL_CMD.
                    /// </summary>
                    public const string INSTALL = "Install";
                    public const string UNINSTALL_CMD = "UninstallCmd";
                    public const string RETCODE_ERROR = "RetCodeERROR";
                    public const string RETCODE_OK = "RetCodeOK";

                    public const string DEINSTALL_OLD = "DeinstallOld";


                } // Class

                /// <summary>
                /// Inst and Deinst mirror each other key for key, differing only in the "Install"
                /// or "Uninstall" prefix; adding a key to one calls for the matching key in the
                /// other.
                /// </summary>
                public class Inst
                {
                    public const string INSTALL = "Install";
                    public const string INSTALL_COMMENT = "InstallComment";
                    public const string INSTALL_CMD = "InstallCmd";
                    public const string INSTALL_PATH = "InstallPath";
                    public const string INSTALL_PARAMS = "InstallParams";
                    /// <summary>
                    /// Stored as "InstallDisplay" and "InstallNoHide"; the identifiers on these two
                    /// lines are spelled differently from their values.
                    /// </summary>
                    public const string INSTALL_DISPAY = "InstallDisplay";
                    public const string INSTALL_NOHIDEN = "InstallNoHide";
                    public const string INSTALL_RESTART = "InstallRestart";
                    public const string INSTALL_FORCE = "InstallForce";            // Zwangsinstallation auch wenn Aktuell
                    public const string INSTALL_KEEPSHARED = "InstallKeepShared"; // nur SDC
                } // Class

                public class Deinst
                {
                    public const string UNINSTALL = "Uninstall";
                    public const string UNINSTALL_COMMENT = "UninstallComment";
                    public const string UNINSTALL_CMD = "UninstallCmd";
                    public const string UNINSTALL_PATH = "UninstallPath";
                    public const string UNINSTALL_PARAMS = "UninstallParams";
                    /// <summary>
                    /// Stored as "UninstallDisplay" and "UninstallNoHide", matching the Inst pair
                    /// above.
                    /// </summary>
                    public const string UNINSTALL_DISPAY = "UninstallDisplay";
                    public const string UNINSTALL_NOHIDEN = "UninstallNoHide";
                    public const string UNINSTALL_RESTART = "UninstallRestart";
                    public const string UNINSTALL_FORCE = "UninstallForce";           // Zwangsinstallation auch wenn Aktuell
                    public const string UNINSTALL_KEEPSHARED = "UninstallKeepShared"; // nur SDC
                } // Class

                public class Dialog
                {
                    public const string TITLE = "Title";
                    public const string PAGE_COUNT = "PageCount";
                    /// <summary>
                    /// A prefix: "PAGE_" + 2 gives "PAGE_2".
                    /// </summary>
                    public const string PAGE_ = "PAGE_"; // + idx
                    public const string TYPE = "Type";
                    public const string CAPTION = "Caption";
                    public const string HEIGHT = "Height";
                    public const string HINT = "Hint";
                    public const string LEFT = "Left";
                    public const string NAME = "Name";
                    public const string TOP = "Top"; 
                    public const string WIDTH = "Width";
                    public const string ITEMS = "Items";
                    public const string DIALOG_TITLE = "DialogTitle"; // der Auftragstitle aus dem Dialog
                    public const string DEFAULT = "Default";        // nur im Messanger (einer der Items) -  im Richtext (Text des RichText)
                } // Class
            } // Class

            public class Value
            {
                public const string TYP_WARTUNG = "Wartung";

                /// <summary>
                /// Codes held as strings "1" to "4", so they are compared as text.
                /// </summary>
                public class DeinstallOld
                {
                    public const string VerhaltenUnbekannt = "1";
                    public const string InstallOver = "2";
                    public const string InstallParallel = "3";
                    public const string DeInstallByPaket = "4";
                } // Class
            } // Class
        } // Class
       
        public class pcIni
        {
            public class Sektion
            {
                public const string DESCRIPTION = "DESCRIPTION"; // Neu - 17.05.2018 (QUATEREX3.5.1.0) - Text, der im PCW angezeigt wird
                public const string PACKET = "PACKET.";  // + paketName + ".guid"
                public const string PACKETS = "PACKETS";
                /// <summary>
                /// Stored as "Environment", in mixed case.
                /// </summary>
                public const string ENVIROMENT = "Environment"; // im PCini (wichtig, nicht NodeIni)

            } // class

            public class Key
            {
                public const string COMPUTER = "Computer";
                public const string GROUP = "Group";

                public const string INSTALL_PCINI_NAME = "InstallPcIniName"; // Neu - 17.05.2018 (QUATEREX3.5.1.0)

                public const string LOGON_USER = "LogonUser";
                public const string LOGON_PASSWORD = "LogonPassword";

                public const string ID = "ID";
                public const string VERSION = "Version";
                public const string ACTIONDATE = "ActionDate";
                /// <summary>
                /// ACTDATE ("ActDate") and ACTIONDATE ("ActionDate") are two different keys.
                /// </summary>
                public const string ACTDATE = "ActDate";
                public const string NAME = "Name";
                public const string MODE = "Mode";
                public const string STATUS = "Status";
                /// <summary>
                /// Stored as "StatusTxt".
                /// </summary>
                public const string STATUSTEXT = "StatusTxt";
                public const string ERROR = "Error";
                public const string ERRTXT = "ErrTxt";
                public const string RETCODE = "RetCode";
                public const string ERRCODE = "ErrCode";
                /// <summary>
                /// Same text as PaketIni.Sektion.PACKET, but used here as a key, not a section.
                /// </summary>
                public const string PACKET = "PACKET";

                public const string GUID = "GUID";
                public const string GUID2 = "GUID2";                // bei Rueckinstalltion
                public const string TYP = "TYP";                    // Vorberitung1 für Replacement
                public const string LOCALE_LOG_FILE = "LocaleLogFile";  // neu 2017-03-08 um LOCALE.LOG auslesen zu können.

            } // Class
        } // class

        public class LOG
        {
            /// <summary>
            /// Reuses Str.PATH_LOG, so the value is "LOG".
            /// </summary>
            public const string DIRECTORY = Const.Str.PATH_LOG;
            public const string DATEI_STAMM = "Log_";
            /// <summary>
            /// Includes its leading dot, like the DateiExtension values.
            /// </summary>
            public const string DATEI_EXT = ".txt";
        } // class

        /// <summary>
        /// A struct holding only consts has no instance fields, so it serves purely as a namespace
        /// for these names.
        /// </summary>
        public struct InstallTag
        {
            public const string MO = "Montag";
            public const string DI = "Dienstag";
            public const string MI = "Mittwoch";
            public const string DO = "Donnerstag";
            public const string FR = "Freitag";
            /// <summary>
            /// The Saturday text is "Sonnabend", and any stored value is matched against this exact
            /// text.
            /// </summary>
            public const string SA = "Sonnabend";
            public const string SO = "Sonntag";
            public const string WD = "Wochentag";
            public const string WE = "Wochenende";
            public const string SHUTDOWN = "Beim Herunterfahren";
            public const string AFTERTIME = "Zeitpunkt erreicht";
        } // Struct

        public struct MODE
        {
            public const int NO             = 0;
            /// <summary>
            /// DEINSTALL and TORVETO_KEIN share the value 1, and INSTALL and TORVETO_INSTALL share
            /// 2. The two groups are separate domains, and the numbers alone do not say which one
            /// is meant.
            /// </summary>
            public const int DEINSTALL      = 1;
            public const int INSTALL        = 2;
            public const int TORVETO_KEIN       = 1;
            public const int TORVETO_INSTALL    = 2;
            
            /// <summary>
            /// The digit in each name matches the numeric code: MODE2 goes with INSTALL (2) and
            /// MODE1 with DEINSTALL (1).
            /// </summary>
            public const string MODE2 = "Installieren";
            public const string MODE1 = "Deinstallieren";

        } // struct
        
        // Statusanzeige Pakete
        public struct STATUS
        {
            /// <summary>
            /// The codes rise from 0 to 6 in the order the status steps are listed.
            /// </summary>
            public const int START = 0;
            public const int ABLAGE = 1;
            public const int LESEN = 2;
            public const int VORBREITEN = 3;
            public const int BEARBITEN = 4;
            public const int OK = 5;
            public const int ERROR = 6;

            /// <summary>
            /// STATUS1 to STATUS6 line up by number with ABLAGE (1) through ERROR (6); for example,
            /// STATUS5 is the text for OK (5). START (0) has no text.
            /// </summary>
            public const string STATUS1 = "Ablage auf dem Server";
            public const string STATUS2 = "Client lesen";
            public const string STATUS3 = "Client vorbereiten";
            public const string STATUS4 = "Client bearbeiten";
            public const string STATUS5 = "Client OK";
            public const string STATUS6 = "Client ERROR";

        } // struct

        /// <summary>
        /// Five trigger names, each stored as a mixed-case word.
        /// </summary>
        public struct TRIGGER
        {
            public const string INIT        = "Init";         
            public const string START       = "Start";        
            public const string RESTART     = "Restart";      
            public const string END         = "End";          
            public const string DONE        = "Done";        
        }
    } // class
    
    public class AssemblyGet
    {
        /// <summary>
        /// GetExecutingAssembly returns the assembly that contains this code, so the result is this
        /// library's version, not that of the program that calls it.
        /// </summary>
        public static string Version()
        {           
            string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return ver.Substring(0, ver.LastIndexOf('.')); // letzten Teil weg (revision) - für den Anwender relevant
        } // func

        public static string Name()
        {
            // As with Version, this is the name of the assembly that holds this code, not the
            // calling program's.
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        } // func

    } // class

    public class QUATEREX_Form
    {
        // Delegate werden auf Form-Ebene benötigt (nicht im Quaterex_Manager)
        // Grund: IDE verlangt das die zugehörige Methode direkt in der Form ( mit Namensraumzugehörigkeit Form)           
           
        public delegate void Delegate_Form_Refresh();
        /// <summary>
        /// Has the same parameter shape as WinForms Control.BeginInvoke(Delegate, params object[]),
        /// so that method can be assigned to it.
        /// </summary>
        public delegate void Delegate_Form_BeginInvoke(Delegate methode, params object[] args);   // Die anonyme Methode, die in die Warteschlange eingereiht wird.
        /// <summary>
        /// Matches the getter shape of Control.InvokeRequired: no parameters and a bool result.
        /// </summary>
        public delegate bool Delegate_Form_InvokeRequired();
        

        public QUATEREX_Form() { } // constructor


        // Form - lokale static func
        public static System.Drawing.Point Get_StartPosition(System.Drawing.Point parentsLocation,
                                                             int parentsWidth,
                                                             int parentsDeltaY,
                                                             int childWWidth,
                                                             int deltaX = 0)
        {
            // Centres the child on the parent horizontally, then shifts by deltaX. Example: parent
            // X 100, width 800, child 400 → 100 + 400 − 200 = 300. Integer division drops odd
            // halves, so a width of 801 counts as 400. A child wider than its parent yields an x
            // left of the parent, and the result is not limited to the screen.
            int x = parentsLocation.X + (parentsWidth / 2) - (childWWidth / 2) + deltaX;
            // Example: parent Y 50 and parentsDeltaY 30 give 50 + 30 + 20 = 100; the 20 is always
            // added.
            int y = parentsLocation.Y + parentsDeltaY + 20; // form wird immer 20 tiefer gelegt
            return new System.Drawing.Point(x, y);
        } // func
    } // Class
} // Library
