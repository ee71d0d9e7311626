namespace GarlaBex
{
    public class AssemblyGet
    {
        public static string Version()
        {
            string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return ver.Substring(0, ver.Length -2); // letze zwei Ziffern weg (build) - für den Anwender relevant
        } // func

        public static string Name()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        } // func

    } // class
}
