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
    public class Resource_Errors {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_Errors() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SQL_Library.RESOURCE.Resource_Errors", typeof(Resource_Errors).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei {0} konnte nicht erstellt werden. ähnelt.
        /// </summary>
        public static string ERROR02_FILE_CREATE {
            get {
                return ResourceManager.GetString("ERROR02_FILE_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei {0} existiert nicht. ähnelt.
        /// </summary>
        public static string ERROR03_FILE_EXISTS_NOT {
            get {
                return ResourceManager.GetString("ERROR03_FILE_EXISTS_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Tabelle {0} konnte nicht erstellt werden. ähnelt.
        /// </summary>
        public static string ERROR04_TABLE_CREATE {
            get {
                return ResourceManager.GetString("ERROR04_TABLE_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} existiert nicht. ähnelt.
        /// </summary>
        public static string ERROR10_GROUP_EXISTS_NOT {
            get {
                return ResourceManager.GetString("ERROR10_GROUP_EXISTS_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} existiert bereits. ähnelt.
        /// </summary>
        public static string ERROR11_GROUP_EXISTS {
            get {
                return ResourceManager.GetString("ERROR11_GROUP_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} konnte nicht angelegt werden. ähnelt.
        /// </summary>
        public static string ERROR12_GROUP_INSERT {
            get {
                return ResourceManager.GetString("ERROR12_GROUP_INSERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} konnte nicht geändert werden. ähnelt.
        /// </summary>
        public static string ERROR13_GROUP_UPDATE {
            get {
                return ResourceManager.GetString("ERROR13_GROUP_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} konnte nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string ERROR14_GROUP_DELETE {
            get {
                return ResourceManager.GetString("ERROR14_GROUP_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Untergruppen von {0} konnten nicht gelesen werden. ähnelt.
        /// </summary>
        public static string ERROR15_GROUP_SELECT {
            get {
                return ResourceManager.GetString("ERROR15_GROUP_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} ist nicht leer. ähnelt.
        /// </summary>
        public static string ERROR16_GROUP_ISNOT_EMPTY {
            get {
                return ResourceManager.GetString("ERROR16_GROUP_ISNOT_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Computer {0} existiert nicht. ähnelt.
        /// </summary>
        public static string ERROR20_COMPUTER_EXISTS_NOT {
            get {
                return ResourceManager.GetString("ERROR20_COMPUTER_EXISTS_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Computer {0} existiert bereits. ähnelt.
        /// </summary>
        public static string ERROR21_COMPUTER_EXISTS {
            get {
                return ResourceManager.GetString("ERROR21_COMPUTER_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Computer {0} konnte nicht angelegt werden. ähnelt.
        /// </summary>
        public static string ERROR22_COMPUTER_INSERT {
            get {
                return ResourceManager.GetString("ERROR22_COMPUTER_INSERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Computer {0} konnte nicht geändert werden. ähnelt.
        /// </summary>
        public static string ERROR23_COMPUTER_UPDATE {
            get {
                return ResourceManager.GetString("ERROR23_COMPUTER_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Computer {0} konnte nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string ERROR24_COMPUTER_DELETE {
            get {
                return ResourceManager.GetString("ERROR24_COMPUTER_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Computer {0} konnte nicht gelesen werden. ähnelt.
        /// </summary>
        public static string ERROR25_COMPUTER_SELECT {
            get {
                return ResourceManager.GetString("ERROR25_COMPUTER_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Aufträge des Computers {0} konnten nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string ERROR26_AUFTRAG_DELETE {
            get {
                return ResourceManager.GetString("ERROR26_AUFTRAG_DELETE", resourceCulture);
            }
        }
    }
}
