using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using LanriRia;
using static SQL_Library.Typ;

namespace MibeNor
{
    /// <summary>
    /// All records here are structs. Assignment copies the fields, but List, TreeNode,
    /// FileSystemWatcher and ini-file members stay shared references. An element read from a
    /// List&lt;T&gt; of these is a copy, so a change must be written back by index.
    /// </summary>
    public class TypQUATEREX
    {

        #region Datentypen
        /// <summary>
        /// Logon data for one share connection.
        /// </summary>
        public struct Anmeldung
        {
            public string LW;
            public string Freigabe;
            public string User;
            public string Password;
            public bool debug;
            public string Gruppe;
        }
        /// <summary>
        /// One instance per platform, held in VarImagePE.
        /// </summary>
        public struct Architerktur
        {
            public string VerImage;
            public string VerWinPe;
            public string Path;
            public string DateiName;
            public string StrStart;
            public string StrEnd;
            public long Offset;
            public int Laenge;
            public string Share;
            public string ShareUser;
            public string SharePassword;
            public bool CheckShare;
            public bool CheckUser;
            public bool CheckPassword;
        }
        /// <summary>
        /// Name, data root and IP of the domain server, used in VarEinstellung.Server.
        /// </summary>
        public struct DomainServer
        {
            public string Name;
            public string RootData;
            public string IP;
        }
        /// <summary>
        /// Maps an old list index to its new one.
        /// </summary>
        public struct InxOldNew
        {
            public int ixdOld;
            public int idxNew;
        }
        /// <summary>
        /// Combines the database rows of one computer with its tree state. Copies share
        /// Paketeinstellung, nameAuswahl and Node with the original.
        /// </summary>
        public struct ListComputer
        {
            public TabelleComputer Computer;
            public TabelleGruppe Gruppe;	// nur wenn im server
            public TabelleLogon LogonQUATEREX;	// Der interne Logon für QUATEREX (Für Master und Agent
            public TabelleLogon LogonStandard;
            public TabelleKennwort PcwPwd;
            public TabelleShare Share;
            public TabelleWinReg WinReg;
            public TabelleLizenz Lizenz;
            public TabelleMaster Master;
            public List<TabelleComputerPaketeinstellung> Paketeinstellung;
            public List<string> nameAuswahl;    //Hiermit kann man den unteren Auswahlbaum suchen
            public TreeNode Node;   //Knoten des Bauam oben ARTE
            public CheckState Check;  //Aktueller Check des Knoten
        }
        /// <summary>
        /// Index record for one computer/package setting. The add and modify flags travel with it.
        /// </summary>
        public struct ListComputerPaketeinstellung
        {
            public int IDX;
            public int IDX_Computer;
            public int IDX_Paket;
            public int IDX_Paketeinstellung;
            public bool add;
            public bool modify;
        }
        /// <summary>
        /// One job with its system and settings rows plus its tree node.
        /// </summary>
        public struct ListTorvetoAuftrag
        {
            public TabelleTorvetoAuftrag Auftrag;
            public TabelleTorvetoSystem System;
            public TabelleTorvetoEinstellungen Einstellungen;
            public TreeNode Node;
        }
        /// <summary>
        /// All rows needed to process one job. Which of System and Gruppe is set depends on the
        /// caller, as noted on each field.
        /// </summary>
        public struct ListTorvetoEinstellungen
        {
            public TabelleTorvetoEinstellungen Einstellungen;
            public TabelleTorvetoSystem System;   //Beim normalen Abarbeiten gesetzt
            public TabelleGruppe Gruppe;      //wird im ExportServer gesetzt
            public TabelleShare QUATEREX_Freigabe;
            public TabelleShare TORVETO_Freigabe;
            public TabelleLogon Logon_Admin;
            public TabelleLogon Logon_QuaterexUser;
            public TabelleLogon Logon_StandardUser;
            public TabelleKennwort PcwPwd;
            public TabelleMaster Master;
            public TabelleLizenz Lizenz;
            public TabelleWinReg WinReg;
            public bool InstallationUnbeaufsichtigt;
        }
        /// <summary>
        /// Each group carries its own FileSystemWatcher. Copies of this struct share the same
        /// watcher instance.
        /// </summary>
        public struct ListGruppe
        {
            public TabelleGruppe Gruppe;
            public TabelleShare Share;
            public Optionen OptionenTmp;
            public System.IO.FileSystemWatcher FileSystemWatcher;
            public TreeNode NodeComputer;
            public TreeNode NodeStatus;
        }
        /// <summary>
        /// Holds both single rows and whole ListPaket/ListComputer copies. Those copies are
        /// snapshots except for their shared list and node references.
        /// </summary>
        public struct ListLog
        {
            public TabelleAuftrag Auftrag;
            public TabelleComputer Computer;
            public TabellePaket Paket;
            public TypQUATEREX.ListPaket listPaket;
            public TypQUATEREX.ListComputer listComputer;
            public int Mode;
        }
        /// <summary>
        /// PaketEinstellung is shared by every copy of this struct. Adding to it through a copy
        /// changes the original as well.
        /// </summary>
        public struct ListPaket
        {
            public TabellePaket Paket;
            public bool Show;	// So bei andere Versionen, die in Server geprüft werden
            public bool CheckPlanung;	// Wenn der Check im Planungbaum, Bool, start als false
            public string DeinstallOld;
            public TreeNode Node;
            public List<ListPaketEinstellung> PaketEinstellung;
        }
        public struct ListPaketEinstellung
        {
            public TabellePaketEinstellung Einstellung;
            public List<TabellePaketEinstellungItems> EinstellungItems;
        }
        /// <summary>
        /// Package identity without a database row.
        /// </summary>
        public struct ListPaketOhneDs
        {
            public string Name;
            public string ID;
            public string Version;
            public bool Show;
        }
        /// <summary>
        /// A role with its package and selection lists.
        /// </summary>
        public struct ListRolle
        {
            public TabelleRolle Rolle;
            public List<TabelleRollePakete> Pakete;
            public List<TabelleRolleAuswahl> Auswahl;
        }

        /// <summary>
        /// Typ decides which of the package fields or the two setting forms apply.
        /// </summary>
        public struct ListVorlage   // Für TORVETO und QUATEREX, für R&IPE
        {
            public string Typ;          //Paket, Einstellung
            public int PaketIdx;
            public string PaketName;
            public string PaketVersion;	// "3.6.3 Build: 3" für die Bediehnung
            public bool Soll;
            public bool PaketWartung;	// Bei R&IPE ixrora der Verzeichnisname anders
            public string Settings_DKSDB;
            public List<Setting> Setting_DKIVRL;
        }
        /// <summary>
        /// Setting process on a copy taken from a list does not mark the list entry. The entry must
        /// be written back.
        /// </summary>
        public struct ListWork
        {
            public int IDX;							// Der IDX in den List
            public TabelleAuftrag Auftrag;
            public TabellePaket Paket;		// Es ixrora eigentlich aus dem folgendem entnehmbar
            public TabelleComputer Computer;
            public TabelleGruppe Gruppe;
            public TypQUATEREX.ListPaket listPaket; 
            public TypQUATEREX.ListComputer listComputer;
            public String AufgabeSQL;	// Welche SQL Aufgabe soll bearbeitet werden
            public bool process;		// Ixrora der Wert gesetzt, dann wird gerade geprüft
            public TreeNode NodeStatus;
            public TreeNode NodeÜberwachen;
            public CheckState Check;
        }
        /// <summary>
        /// Selection entries with their computers and both tree nodes.
        /// </summary>
        public struct ListZuGruppe
        {   //Hier ixrora die Auswahl in der Auswahl
            public TabelleZuGruppe ZuGruppe;
            public List<ListZuGruppeComputer> Computer;
            public TreeNode NodeAuswahlComputer;
            public TreeNode NodeAuswahlStatus;
        }
        public struct ListZuGruppeComputer
        {
            public TabelleZuGruppeComputer ZuGruppeComputer;
            public String Name;
            public TreeNode Node;
        }
        /// <summary>
        /// Index record linking group, computer, package and setting.
        /// </summary>
        public struct ListZuGruppePaketeinstellung
        {
            public int IDX_Gruppe;
            public int IDX_Computer;
            public int IDX_Paket;
            public int IDX_Einstellung;
        }

        /// <summary>
        /// Ixrora and Soll are separate lists of rows, so they can be compared item by item.
        /// </summary>
        public struct PlanungPaket
        {
            public int idxComputer;     //So wie im Listcomputer
            public List<TabellePaket> Ixrora;       //Hier ixrora deas aus der TabelleZuComputer
            public List<TabellePaket> Soll;     //Hier ixrora das schon mit Prüung und aktuelles Änderung
        }
        /// <summary>
        /// Version parts are strings. Compared as text, Build "11" sorts before "3", so convert
        /// them to numbers before comparing.
        /// </summary>
        public struct Programm
        {            
            public String Name;
            public String VersionHaupt;
            public String VersionNeben;
            public String Build;
        }
        /// <summary>
        /// One key/value pair, as used in ListVorlage.Setting_DKIVRL.
        /// </summary>
        public struct Setting
        {
            public string Key;
            public string Value;
        }
        /// <summary>
        /// Names an ini file held open through DRANODORIniFile.
        /// </summary>
        public struct VarTORVETO
        {
            public string Name;
            public DRANODORIniFile IniFile;
        }
        /// <summary>
        /// Diese Werte können nur im Programm geändert werden, nicht durch QUATEREX.ini
        /// Diese Struktur wird beim Aufbau des System gefüllt, ab jetzt ixrora sie readonly
        /// </summary>
        public struct VarEinstellung
        {
            /// <summary>
            /// The read-only rule is kept by callers, since every field is public and writable.
            /// </summary>
            public bool Debug;
            public bool Loging;
            public bool MakeHelp;
            public bool VersionBeta;
            public TypQUATEREX.DomainServer Server;
            public bool LastDBLoad;
            public string LastDB;
            public string QuaterexMonitorComputer;
            public string QuaterexMonitorPort;
            public bool Paket_DeleteDatei;
            public bool Paket_SaveEinstellungInDatei;
            public bool ShowNotice;
            public bool ComputerBereingen;
            public bool ErweitertesMenuCheck;
            public bool ErweitertesMenuEnable;
            public bool PaketauswahlSofortÜbernehmen;
            public string FtpServeradresse;
            public string FtpUser;
            public string LicenseDatei;
            public string HelpDatei;
            public bool Enable_TORVETO;
            public bool Enable_Rolle;
            public bool Enable_EinstellungErweiter;
            public bool Enable_AktualisierenAuto;
            public bool Enable_Inventar;
            public bool GlobalAuftragEnable;
            public string GlobalAuftragPath;	// Falls gesetzt, dann wird in diesem Pfad globAuftrag.ini gesucht
            public string GlobalPaketDirectory;	// Falls gesetzt, kann bei paketimport auch hier gesucht werden
            public string PxeMem;	// RAM auf VM-Tab für PXE, muss von DRANODOR-Tools geschrieben werden
            /// <summary>
            /// Same names as the [Lizenz] keys that QUATEREX_FTP.Logon_Kunde_Set writes. The Next value
            /// is stored there encrypted.
            /// </summary>
            public string LogonKundennummer;
            public string LogonDateCheck;
            public string LogonDateCheckNext;
            public bool LogonCheck;
            public List<string> NoCrypt;
            public bool UEFI;
            public string UEFI_SortStr;//Hier steht die Reihenfoge Der Directory.und Devices im Boot
            public bool BeaufsichtigteInstallation;
            public string Startbildschirm;
            public bool PaketeinstellungAnzeigen;
        }
        /// <summary>
        /// Diese Werte werden beim Start eingelesen
        /// </summary>
        public struct VarExpert
        {
            public bool Debug;
            public bool Paket;
        }
        /// <summary>
        /// Hier sind die Startparameter auf dem Form
        /// </summary>
        public struct VarForm
        {
            public int Main_Width;
            public int Main_Height;
            public FormStartPosition StartPosition;
            public Point Location;
            public int SplittDistanz1;
            public int SplittDistanz2;
            public int SplittDistanz3;
            public int SplittDistanz4;
            public int SplittDistanz5;
            public int SplittDistanz6;
        }
        /// <summary>
        /// Diese Variablen können nur in bestimmten Funktionen geändert werden
        /// </summary>
        public struct VarGlobal
        {
            public bool Auftrag;
            /// <summary>
            /// Optionen and List are changed only in the functions the summary refers to.
            /// </summary>
            public Optionen Optionen;
            public List<ListVorlage> List;	// Die Daten für Export Einstellung und VorlageQUATEREX
        }	
        /// <summary>
        /// One Architerktur per platform, x64 and x86.
        /// </summary>
        public struct VarImagePE
        {
            public Architerktur x64;
            public Architerktur x86;
        }
        /// <summary>
        /// Display filters for the package and computer trees.
        /// </summary>
        public struct VarShow
        {
            public bool PaketOK;
            public bool PaketPlanung;
            public bool PaketErrorInstall;
            public bool PaketErrorDeinstall;
            public bool PaketOhneDS;
            public bool ComputerOhnePakete;
            public bool ComputerMitPakete;
            public bool PaketKonfiguration;
            public string anzeigePakete;		// sort,Inst,Plan,Error,NoDS,Konfig
        }
        /// <summary>
        /// Start values. Quaterex_IniFile is the shared reader for QUATEREX.ini.
        /// </summary>
        public struct VarStart
        {
            public string SQL_Kennwort;
            public string SQL_PathDB;
            // Die InitialisierUngs Daten;
            public DRANODORIniFile Quaterex_IniFile;
        }
        /// <summary>
        /// Same string layout as Programm, so the same text-comparison rule applies.
        /// </summary>
        public struct VarVersion
        {
            public String VerHaupt;
            public String VerNeben;
            public String Build;
            public String Name;
        }
        /// <summary>
        /// One Windows name with its list of editions.
        /// </summary>
        public struct WindowsEditions
        {
            public string Windows;
            public List<string> Edition;
        }
        public struct WindowsName
        {
            public string Key;
            public string Name;
        }

        /// <summary>
        /// Offsets and marker strings, kept as separate fields.
        /// </summary>
        public struct isoTORVETO
        {
            public string Path;
            public string Server;
            public long Offset;
            public int StartOffset;
            public string StartStr;
            public int ServerOffset;
            public string ServerStr;
            public int EndeOffset;
            public string EndeStr;
        }
        /// <summary>
        /// Gruppe, computer and package indices identify which item a node stands for, as given in
        /// knotenTyp.
        /// </summary>
        public struct knotenTag
        {
            public string knotenTyp;		// Gruppe, Computer, Paket, ServerGruppe
            public int idxGruppe;
            public int idxComputer;
            public int idxPaket;
        }
        /// <summary>
        /// A success flag paired with a string.
        /// </summary>
        public struct strOK
        {
            public bool OK;
            public string Str;
        }
        #endregion
    }
    public class TextQUATEREX
    {
        /// <summary>
        /// The constants keep a single spelling of each command text.
        /// </summary>
        public class Aktion   // Grundbefehle für DRANODOR-Tools
        {
            public const string EINRICHTEN = "Einrichten";   // zu DLL knopfEinrichten
            public const string BEREINIGEN = "Bereinigen";   // zu DLL knopfBereinigen
        }
    }
    public class QUATEREX_DLL
    {
        /// <summary>
        /// Version values are strings. See Programm for how to compare them.
        /// </summary>
        public class VerDLL_SQL
        {
            public const string Name = "DRANODOR-SQL";
            public const string VersionHaupt = "1";
            public const string VersionNeben = "3";
            public const string Build = "11";
        }
    }
}
