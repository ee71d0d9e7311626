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
    public class Resource_Tabellen {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_Tabellen() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SQL_Library.RESOURCE.Resource_Tabellen", typeof(Resource_Tabellen).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle00_GLOBAL_VERSION ähnelt.
        /// </summary>
        public static string Tabelle00_GLOBAL_VERSION {
            get {
                return ResourceManager.GetString("Tabelle00_GLOBAL_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle01_GLOBAL_GROUPS ähnelt.
        /// </summary>
        public static string Tabelle01_GLOBAL_GROUPS {
            get {
                return ResourceManager.GetString("Tabelle01_GLOBAL_GROUPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle02_GLOBAL_COMPUTER ähnelt.
        /// </summary>
        public static string Tabelle02_GLOBAL_COMPUTER {
            get {
                return ResourceManager.GetString("Tabelle02_GLOBAL_COMPUTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle03_GLOBAL_PASSWORD ähnelt.
        /// </summary>
        public static string Tabelle03_GLOBAL_PASSWORD {
            get {
                return ResourceManager.GetString("Tabelle03_GLOBAL_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle04_GLOBAL_SHARE ähnelt.
        /// </summary>
        public static string Tabelle04_GLOBAL_SHARE {
            get {
                return ResourceManager.GetString("Tabelle04_GLOBAL_SHARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle05_GLOBAL_LIZENZ ähnelt.
        /// </summary>
        public static string Tabelle05_GLOBAL_LIZENZ {
            get {
                return ResourceManager.GetString("Tabelle05_GLOBAL_LIZENZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle05_GLOBAL_LOGON ähnelt.
        /// </summary>
        public static string Tabelle05_GLOBAL_LOGON {
            get {
                return ResourceManager.GetString("Tabelle05_GLOBAL_LOGON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle05_GLOBAL_MASTER ähnelt.
        /// </summary>
        public static string Tabelle05_GLOBAL_MASTER {
            get {
                return ResourceManager.GetString("Tabelle05_GLOBAL_MASTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle05_GLOBAL_WINREG ähnelt.
        /// </summary>
        public static string Tabelle05_GLOBAL_WINREG {
            get {
                return ResourceManager.GetString("Tabelle05_GLOBAL_WINREG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle06_QUATEREX_GLOBAL ähnelt.
        /// </summary>
        public static string Tabelle06_QUATEREX_GLOBAL {
            get {
                return ResourceManager.GetString("Tabelle06_QUATEREX_GLOBAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle07_QUATEREX_ZUGRUPPE ähnelt.
        /// </summary>
        public static string Tabelle07_QUATEREX_ZUGRUPPE {
            get {
                return ResourceManager.GetString("Tabelle07_QUATEREX_ZUGRUPPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle08_QUATEREX_ZUGRUPPE_COMPUTER ähnelt.
        /// </summary>
        public static string Tabelle08_QUATEREX_ZUGRUPPE_COMPUTER {
            get {
                return ResourceManager.GetString("Tabelle08_QUATEREX_ZUGRUPPE_COMPUTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle09_QUATEREX_ZUGRUPPE_PAKET ähnelt.
        /// </summary>
        public static string Tabelle09_QUATEREX_ZUGRUPPE_PAKET {
            get {
                return ResourceManager.GetString("Tabelle09_QUATEREX_ZUGRUPPE_PAKET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle10_QUATEREX_ZUGRUPPE_PAKET_VERARBEITUNG ähnelt.
        /// </summary>
        public static string Tabelle10_QUATEREX_ZUGRUPPE_PAKET_VERARBEITUNG {
            get {
                return ResourceManager.GetString("Tabelle10_QUATEREX_ZUGRUPPE_PAKET_VERARBEITUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle11_QUATEREX_TORVETO_GLOBAL ähnelt.
        /// </summary>
        public static string Tabelle11_QUATEREX_TORVETO_GLOBAL {
            get {
                return ResourceManager.GetString("Tabelle11_QUATEREX_TORVETO_GLOBAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle12_QUATEREX_TORVETO_AUFTRAG ähnelt.
        /// </summary>
        public static string Tabelle12_QUATEREX_TORVETO_AUFTRAG {
            get {
                return ResourceManager.GetString("Tabelle12_QUATEREX_TORVETO_AUFTRAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle13_QUATEREX_TORVETO_SYSTEM ähnelt.
        /// </summary>
        public static string Tabelle13_QUATEREX_TORVETO_SYSTEM {
            get {
                return ResourceManager.GetString("Tabelle13_QUATEREX_TORVETO_SYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle14_QUATEREX_TORVETO_EINSTELLUNGEN ähnelt.
        /// </summary>
        public static string Tabelle14_QUATEREX_TORVETO_EINSTELLUNGEN {
            get {
                return ResourceManager.GetString("Tabelle14_QUATEREX_TORVETO_EINSTELLUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle15_QUATEREX_TORVETO_LOGON ähnelt.
        /// </summary>
        public static string Tabelle15_QUATEREX_TORVETO_LOGON {
            get {
                return ResourceManager.GetString("Tabelle15_QUATEREX_TORVETO_LOGON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle17_QUATEREX_GRUPPE ähnelt.
        /// </summary>
        public static string Tabelle17_QUATEREX_GRUPPE {
            get {
                return ResourceManager.GetString("Tabelle17_QUATEREX_GRUPPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle18_QUATEREX_COMPUTER ähnelt.
        /// </summary>
        public static string Tabelle18_QUATEREX_COMPUTER {
            get {
                return ResourceManager.GetString("Tabelle18_QUATEREX_COMPUTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle19_QUATEREX_PAKET ähnelt.
        /// </summary>
        public static string Tabelle19_QUATEREX_PAKET {
            get {
                return ResourceManager.GetString("Tabelle19_QUATEREX_PAKET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle20_QUATEREX_AUFTRAG ähnelt.
        /// </summary>
        public static string Tabelle20_QUATEREX_AUFTRAG {
            get {
                return ResourceManager.GetString("Tabelle20_QUATEREX_AUFTRAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle21_QUATEREX_ROLLE ähnelt.
        /// </summary>
        public static string Tabelle21_QUATEREX_ROLLE {
            get {
                return ResourceManager.GetString("Tabelle21_QUATEREX_ROLLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle22_QUATEREX_ROLLE_PAKETE ähnelt.
        /// </summary>
        public static string Tabelle22_QUATEREX_ROLLE_PAKETE {
            get {
                return ResourceManager.GetString("Tabelle22_QUATEREX_ROLLE_PAKETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle23_QUATEREX_ROLLE_AUSWAHL ähnelt.
        /// </summary>
        public static string Tabelle23_QUATEREX_ROLLE_AUSWAHL {
            get {
                return ResourceManager.GetString("Tabelle23_QUATEREX_ROLLE_AUSWAHL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle24_QUATEREX_ROLLE_COMPUTER_PAKET ähnelt.
        /// </summary>
        public static string Tabelle24_QUATEREX_ROLLE_COMPUTER_PAKET {
            get {
                return ResourceManager.GetString("Tabelle24_QUATEREX_ROLLE_COMPUTER_PAKET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle25_QUATEREX_ROLLE_PAKET_INSTALL ähnelt.
        /// </summary>
        public static string Tabelle25_QUATEREX_ROLLE_PAKET_INSTALL {
            get {
                return ResourceManager.GetString("Tabelle25_QUATEREX_ROLLE_PAKET_INSTALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle26_QUATEREX_VIEW_COMPUTER ähnelt.
        /// </summary>
        public static string Tabelle26_QUATEREX_VIEW_COMPUTER {
            get {
                return ResourceManager.GetString("Tabelle26_QUATEREX_VIEW_COMPUTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle27_QUATEREX_PAKET_EINSTELLUNG ähnelt.
        /// </summary>
        public static string Tabelle27_QUATEREX_PAKET_EINSTELLUNG {
            get {
                return ResourceManager.GetString("Tabelle27_QUATEREX_PAKET_EINSTELLUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle28_QUATEREX_PAKET_EINSTELLUNG_ITEM ähnelt.
        /// </summary>
        public static string Tabelle28_QUATEREX_PAKET_EINSTELLUNG_ITEM {
            get {
                return ResourceManager.GetString("Tabelle28_QUATEREX_PAKET_EINSTELLUNG_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabelle35_QUATEREX_COMPUTER_PAKETEINSTELLUNG ähnelt.
        /// </summary>
        public static string Tabelle35_QUATEREX_COMPUTER_PAKETEINSTELLUNG {
            get {
                return ResourceManager.GetString("Tabelle35_QUATEREX_COMPUTER_PAKETEINSTELLUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die View01_QUATEREX_ZUGRUPPE_PAKETEINSTELLUNG ähnelt.
        /// </summary>
        public static string View01_QUATEREX_ZUGRUPPE_PAKETEINSTELLUNG {
            get {
                return ResourceManager.GetString("View01_QUATEREX_ZUGRUPPE_PAKETEINSTELLUNG", resourceCulture);
            }
        }
    }
}
