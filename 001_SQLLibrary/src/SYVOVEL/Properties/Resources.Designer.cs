namespace SYVOVEL.Properties
{
    /// <summary>
    /// Bilder des Programms (Logo im Anmeldefenster, Pfeile der Spalten D und K der Paketliste).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SYVOVEL.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap IXRORA_LOGO_svg
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IXRORA_LOGO_svg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap db_pfeil_fertig
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("db_pfeil_fertig", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap db_pfeil_alt
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("db_pfeil_alt", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap download_pfeil_fertig
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("download_pfeil_fertig", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap download_pfeil_alt
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("download_pfeil_alt", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap download_pfeil_err
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("download_pfeil_err", resourceCulture))); }
        }
    }
}
