using LanriRia;
using SQL_Library;
using static SQL_Library.Typ;

namespace SYVOVEL._03Zusatzklassen
{
    class sw_version
    {
        public int major;
        public int minor;
        public int build;
        public int revision;

        public string display_version()
        {
            string version = major.ToString();
            // Each check also tests the later parts, so inner zeros still show.
            if (minor != 0 || build != 0 || revision != 0) { version += "." + minor.ToString(); }
            if (build != 0 || revision != 0) { version += "." + build.ToString(); }
            if (revision != 0) { version += "." + revision.ToString(); }

            return version;
        }
    }
}
