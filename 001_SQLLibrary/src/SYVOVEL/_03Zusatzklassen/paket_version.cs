/*
 * Two-part package version; display_version always shows both parts, e.g. 2.0.
 */
namespace SYVOVEL._03Zusatzklassen
{
    class paket_version
    {
        public int major;
        public int minor;
        public string display_version()
        {
            return major.ToString() + "." + minor.ToString();
        }
    }
}
