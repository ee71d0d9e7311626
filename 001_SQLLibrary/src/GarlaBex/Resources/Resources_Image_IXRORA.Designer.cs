namespace GarlaBex.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie Ihre .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option neu aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources_Image_IXRORA {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_Image_IXRORA() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GarlaBex.Resources.Resources_Image_IXRORA", typeof(Resources_Image_IXRORA).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        public static System.Drawing.Bitmap Abbruch_Starts_48px {
            get {
                object obj = ResourceManager.GetObject("Abbruch_Starts_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Abbruch_Zeit_48px {
            get {
                object obj = ResourceManager.GetObject("Abbruch_Zeit_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Button_Close_16px {
            get {
                object obj = ResourceManager.GetObject("Button_Close_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Button_Max_16px {
            get {
                object obj = ResourceManager.GetObject("Button_Max_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Button_Min_16px {
            get {
                object obj = ResourceManager.GetObject("Button_Min_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Button_Normal_16px {
            get {
                object obj = ResourceManager.GetObject("Button_Normal_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Computer_48px {
            get {
                object obj = ResourceManager.GetObject("Computer_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerAchtung_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerAchtung_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerAchtungGrün_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerAchtungGrün_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGelb_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGelb_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGroup_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGroup_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGroupAchtung_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGroupAchtung_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGroupBlack_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGroupBlack_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGroupBlau_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGroupBlau_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGroupGelb_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGroupGelb_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGroupGrün_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGroupGrün_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGroupRot_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGroupRot_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerGrün_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerGrün_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerOff_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerOff_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComputerRot_48px {
            get {
                object obj = ResourceManager.GetObject("ComputerRot_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DateiZIP_48px {
            get {
                object obj = ResourceManager.GetObject("DateiZIP_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Error_16px {
            get {
                object obj = ResourceManager.GetObject("Error_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Filter_16px {
            get {
                object obj = ResourceManager.GetObject("Filter_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Folder_48px {
            get {
                object obj = ResourceManager.GetObject("Folder_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GuardOn_32px {
            get {
                object obj = ResourceManager.GetObject("GuardOn_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Leer_16px {
            get {
                object obj = ResourceManager.GetObject("Leer_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LogoIXRORA_144x72 {
            get {
                object obj = ResourceManager.GetObject("LogoIXRORA_144x72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LogoIXRORA_160_80 {
            get {
                object obj = ResourceManager.GetObject("LogoIXRORA_160_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LogoIXRORA_240_120 {
            get {
                object obj = ResourceManager.GetObject("LogoIXRORA_240_120", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap logoist_240_1201 {
            get {
                object obj = ResourceManager.GetObject("logoist_240_1201", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap logoist_240_1202 {
            get {
                object obj = ResourceManager.GetObject("logoist_240_1202", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Mouse_48px {
            get {
                object obj = ResourceManager.GetObject("Mouse_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MouseLock_48px {
            get {
                object obj = ResourceManager.GetObject("MouseLock_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilLinks_Blau_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilLinks_Blau_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilLinks_Gelb_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilLinks_Gelb_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilLinks_GelbClrReg_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilLinks_GelbClrReg_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilLinks_GelbForce_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilLinks_GelbForce_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilLinks_Rot_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilLinks_Rot_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilLinks_RotLeer_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilLinks_RotLeer_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_Blau_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_Blau_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_Blau_32px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_Blau_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_BlauLeer_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_BlauLeer_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_BlauNotShow_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_BlauNotShow_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_Gelb_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_Gelb_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_GelbClrReg_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_GelbClrReg_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_GelbForce_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_GelbForce_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_Grau_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_Grau_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_Rot_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_Rot_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PfeilRechts_RotLeer_16px {
            get {
                object obj = ResourceManager.GetObject("PfeilRechts_RotLeer_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Settings_48px {
            get {
                object obj = ResourceManager.GetObject("Settings_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Time_48px {
            get {
                object obj = ResourceManager.GetObject("Time_48px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Vorlage16px {
            get {
                object obj = ResourceManager.GetObject("Vorlage16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
