namespace SQL_Library.RESOURCE {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ".ResX"-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource_FeldnameTORVETO {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_FeldnameTORVETO() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SQL_Library.RESOURCE.Resource_FeldnameTORVETO", typeof(Resource_FeldnameTORVETO).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenlookups, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag00_IDX ähnelt.
        /// </summary>
        public static string Auftrag00_IDX {
            get {
                return ResourceManager.GetString("Auftrag00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag01_Name ähnelt.
        /// </summary>
        public static string Auftrag01_Name {
            get {
                return ResourceManager.GetString("Auftrag01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag02_IDX_System ähnelt.
        /// </summary>
        public static string Auftrag02_IDX_System {
            get {
                return ResourceManager.GetString("Auftrag02_IDX_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag03_IDX_Computer ähnelt.
        /// </summary>
        public static string Auftrag03_IDX_Computer {
            get {
                return ResourceManager.GetString("Auftrag03_IDX_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag04_Planung_Soll ähnelt.
        /// </summary>
        public static string Auftrag04_Planung_Soll {
            get {
                return ResourceManager.GetString("Auftrag04_Planung_Soll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag05_Mode ähnelt.
        /// </summary>
        public static string Auftrag05_Mode {
            get {
                return ResourceManager.GetString("Auftrag05_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag06_Error ähnelt.
        /// </summary>
        public static string Auftrag06_Error {
            get {
                return ResourceManager.GetString("Auftrag06_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag07_Installations_Zeit ähnelt.
        /// </summary>
        public static string Auftrag07_Installations_Zeit {
            get {
                return ResourceManager.GetString("Auftrag07_Installations_Zeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung00_IDX ähnelt.
        /// </summary>
        public static string Einstellung00_IDX {
            get {
                return ResourceManager.GetString("Einstellung00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung01_Name ähnelt.
        /// </summary>
        public static string Einstellung01_Name {
            get {
                return ResourceManager.GetString("Einstellung01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung02_Image_Ordner ähnelt.
        /// </summary>
        public static string Einstellung02_Image_Ordner {
            get {
                return ResourceManager.GetString("Einstellung02_Image_Ordner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung03_IDX_System ähnelt.
        /// </summary>
        public static string Einstellung03_IDX_System {
            get {
                return ResourceManager.GetString("Einstellung03_IDX_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung05_IDX_Benutzer_Admin ähnelt.
        /// </summary>
        public static string Einstellung05_IDX_Benutzer_Admin {
            get {
                return ResourceManager.GetString("Einstellung05_IDX_Benutzer_Admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung06_IDX_Benutzer_Standard ähnelt.
        /// </summary>
        public static string Einstellung06_IDX_Benutzer_Standard {
            get {
                return ResourceManager.GetString("Einstellung06_IDX_Benutzer_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung07_IDX_Benutzer_QUATEREX ähnelt.
        /// </summary>
        public static string Einstellung07_IDX_Benutzer_QUATEREX {
            get {
                return ResourceManager.GetString("Einstellung07_IDX_Benutzer_QUATEREX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung08_IDX_Gruppe ähnelt.
        /// </summary>
        public static string Einstellung08_IDX_Gruppe {
            get {
                return ResourceManager.GetString("Einstellung08_IDX_Gruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung09_IDX_Guard_Kennwort ähnelt.
        /// </summary>
        public static string Einstellung09_IDX_Guard_Kennwort {
            get {
                return ResourceManager.GetString("Einstellung09_IDX_Guard_Kennwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung10_IDX_Master ähnelt.
        /// </summary>
        public static string Einstellung10_IDX_Master {
            get {
                return ResourceManager.GetString("Einstellung10_IDX_Master", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung11_IDX_Lizenz ähnelt.
        /// </summary>
        public static string Einstellung11_IDX_Lizenz {
            get {
                return ResourceManager.GetString("Einstellung11_IDX_Lizenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung12_Aufteilung_Festplatte ähnelt.
        /// </summary>
        public static string Einstellung12_Aufteilung_Festplatte {
            get {
                return ResourceManager.GetString("Einstellung12_Aufteilung_Festplatte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung13_PartitionC_Groesse ähnelt.
        /// </summary>
        public static string Einstellung13_PartitionC_Groesse {
            get {
                return ResourceManager.GetString("Einstellung13_PartitionC_Groesse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung14_PartitionC_Name ähnelt.
        /// </summary>
        public static string Einstellung14_PartitionC_Name {
            get {
                return ResourceManager.GetString("Einstellung14_PartitionC_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung15_PartitionD_Groesse ähnelt.
        /// </summary>
        public static string Einstellung15_PartitionD_Groesse {
            get {
                return ResourceManager.GetString("Einstellung15_PartitionD_Groesse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung16_PartitionD_Name ähnelt.
        /// </summary>
        public static string Einstellung16_PartitionD_Name {
            get {
                return ResourceManager.GetString("Einstellung16_PartitionD_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung17_PcName_Individuell ähnelt.
        /// </summary>
        public static string Einstellung17_PcName_Individuell {
            get {
                return ResourceManager.GetString("Einstellung17_PcName_Individuell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung18_PcName_Stamm ähnelt.
        /// </summary>
        public static string Einstellung18_PcName_Stamm {
            get {
                return ResourceManager.GetString("Einstellung18_PcName_Stamm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung19_Desktop_Computer ähnelt.
        /// </summary>
        public static string Einstellung19_Desktop_Computer {
            get {
                return ResourceManager.GetString("Einstellung19_Desktop_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung20_Desktop_Benutzerdateien ähnelt.
        /// </summary>
        public static string Einstellung20_Desktop_Benutzerdateien {
            get {
                return ResourceManager.GetString("Einstellung20_Desktop_Benutzerdateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung21_Desktop_Netzwerk ähnelt.
        /// </summary>
        public static string Einstellung21_Desktop_Netzwerk {
            get {
                return ResourceManager.GetString("Einstellung21_Desktop_Netzwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung22_Desktop_Papierkorb ähnelt.
        /// </summary>
        public static string Einstellung22_Desktop_Papierkorb {
            get {
                return ResourceManager.GetString("Einstellung22_Desktop_Papierkorb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung23_Desktop_Systemsteuerung ähnelt.
        /// </summary>
        public static string Einstellung23_Desktop_Systemsteuerung {
            get {
                return ResourceManager.GetString("Einstellung23_Desktop_Systemsteuerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung24_EigeneDateien_Umlenken ähnelt.
        /// </summary>
        public static string Einstellung24_EigeneDateien_Umlenken {
            get {
                return ResourceManager.GetString("Einstellung24_EigeneDateien_Umlenken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung25_AdminKonto_Aktivieren ähnelt.
        /// </summary>
        public static string Einstellung25_AdminKonto_Aktivieren {
            get {
                return ResourceManager.GetString("Einstellung25_AdminKonto_Aktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung26_Guard_Setupverzeichnis ähnelt.
        /// </summary>
        public static string Einstellung26_Guard_Setupverzeichnis {
            get {
                return ResourceManager.GetString("Einstellung26_Guard_Setupverzeichnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung29_Guard_Schutz ähnelt.
        /// </summary>
        public static string Einstellung29_Guard_Schutz {
            get {
                return ResourceManager.GetString("Einstellung29_Guard_Schutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung30_DKD_Install ähnelt.
        /// </summary>
        public static string Einstellung30_DKD_Install {
            get {
                return ResourceManager.GetString("Einstellung30_DKD_Install", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global00_IDX ähnelt.
        /// </summary>
        public static string Global00_IDX {
            get {
                return ResourceManager.GetString("Global00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global01_Freigabe_Name ähnelt.
        /// </summary>
        public static string Global01_Freigabe_Name {
            get {
                return ResourceManager.GetString("Global01_Freigabe_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global02_Freigabe_Benutzer ähnelt.
        /// </summary>
        public static string Global02_Freigabe_Benutzer {
            get {
                return ResourceManager.GetString("Global02_Freigabe_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global03_Freigabe_Kennwort ähnelt.
        /// </summary>
        public static string Global03_Freigabe_Kennwort {
            get {
                return ResourceManager.GetString("Global03_Freigabe_Kennwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global04_IDX_LAST_SYSTEM ähnelt.
        /// </summary>
        public static string Global04_IDX_LAST_SYSTEM {
            get {
                return ResourceManager.GetString("Global04_IDX_LAST_SYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon00_IDX ähnelt.
        /// </summary>
        public static string Logon00_IDX {
            get {
                return ResourceManager.GetString("Logon00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon01_User ähnelt.
        /// </summary>
        public static string Logon01_User {
            get {
                return ResourceManager.GetString("Logon01_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon02_Password ähnelt.
        /// </summary>
        public static string Logon02_Password {
            get {
                return ResourceManager.GetString("Logon02_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon03_Domain ähnelt.
        /// </summary>
        public static string Logon03_Domain {
            get {
                return ResourceManager.GetString("Logon03_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon04_Gruppe ähnelt.
        /// </summary>
        public static string Logon04_Gruppe {
            get {
                return ResourceManager.GetString("Logon04_Gruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System00_IDX ähnelt.
        /// </summary>
        public static string System00_IDX {
            get {
                return ResourceManager.GetString("System00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System01_Windows_Version ähnelt.
        /// </summary>
        public static string System01_Windows_Version {
            get {
                return ResourceManager.GetString("System01_Windows_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System02_Windows_Edition ähnelt.
        /// </summary>
        public static string System02_Windows_Edition {
            get {
                return ResourceManager.GetString("System02_Windows_Edition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System03_Windows_Architektur ähnelt.
        /// </summary>
        public static string System03_Windows_Architektur {
            get {
                return ResourceManager.GetString("System03_Windows_Architektur", resourceCulture);
            }
        }
    }
}
