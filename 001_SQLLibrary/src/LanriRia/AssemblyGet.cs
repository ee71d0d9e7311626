namespace LanriRia
{
    public class AssemblyGet
    {
        public static string Version()
        {
            string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string ret = ver.Substring(0, ver.LastIndexOf('.')); // letzten Teil weg (revision) - für den Anwender relevant
            return ret;
        } // func

        public static string Name()
        {
            string name = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            string ret = name;
            return ret;
        } // func

    } // class
}
