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
    public class Resource_FeldnamenDialog {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_FeldnamenDialog() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SQL_Library.RESOURCE.Resource_FeldnamenDialog", typeof(Resource_FeldnamenDialog).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl00_IDX ähnelt.
        /// </summary>
        public static string DialogControl00_IDX {
            get {
                return ResourceManager.GetString("DialogControl00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl01_IDX_Page ähnelt.
        /// </summary>
        public static string DialogControl01_IDX_Page {
            get {
                return ResourceManager.GetString("DialogControl01_IDX_Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl02_Name ähnelt.
        /// </summary>
        public static string DialogControl02_Name {
            get {
                return ResourceManager.GetString("DialogControl02_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl03_Typ ähnelt.
        /// </summary>
        public static string DialogControl03_Typ {
            get {
                return ResourceManager.GetString("DialogControl03_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl04_Section ähnelt.
        /// </summary>
        public static string DialogControl04_Section {
            get {
                return ResourceManager.GetString("DialogControl04_Section", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl05_Left ähnelt.
        /// </summary>
        public static string DialogControl05_Left {
            get {
                return ResourceManager.GetString("DialogControl05_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl06_Top ähnelt.
        /// </summary>
        public static string DialogControl06_Top {
            get {
                return ResourceManager.GetString("DialogControl06_Top", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl07_Width ähnelt.
        /// </summary>
        public static string DialogControl07_Width {
            get {
                return ResourceManager.GetString("DialogControl07_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl08_Height ähnelt.
        /// </summary>
        public static string DialogControl08_Height {
            get {
                return ResourceManager.GetString("DialogControl08_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl09_Hint ähnelt.
        /// </summary>
        public static string DialogControl09_Hint {
            get {
                return ResourceManager.GetString("DialogControl09_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl10_Caption ähnelt.
        /// </summary>
        public static string DialogControl10_Caption {
            get {
                return ResourceManager.GetString("DialogControl10_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl12_Items ähnelt.
        /// </summary>
        public static string DialogControl12_Items {
            get {
                return ResourceManager.GetString("DialogControl12_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DialogControl13_DialogTitle ähnelt.
        /// </summary>
        public static string DialogControl13_DialogTitle {
            get {
                return ResourceManager.GetString("DialogControl13_DialogTitle", resourceCulture);
            }
        }
    }
}
