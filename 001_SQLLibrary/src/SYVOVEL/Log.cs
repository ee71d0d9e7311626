using System;
using System.IO;
using System.Windows.Forms;
using LanriRia;
using SYVOVEL._03Zusatzklassen;

namespace SYVOVEL
{
    class Log
    {
        private static string Logdatei;

        /// <summary>
        /// hier wird das Logfile geschrieben, wenn das Logdaten in die Datenebank geschriben werden, hier die Datenbankverbindung prüfen und gegebenenfalls neu aufbauen
        /// </summary>
        /// <param name="Text">logtext</param>
        /// <param name="KlassenName">Typ der Klasse die den Lofgeintrag schreibt</param>
        public static void schreibe_Logdatei(string Text, Type KlassenName = null)
        {
            Logdatei = ti.Const.log;

            string tmpKlassenName;
            if (KlassenName == null)
            {
                tmpKlassenName = "";
            }else { tmpKlassenName = KlassenName.ToString(); }
            System.Console.WriteLine("{0} {2} {1}", DateTime.Now, Text.Replace(Environment.NewLine, ""), tmpKlassenName);

            try
            {
                // The file is opened and closed for each entry, so no handle stays open between
                // writes.
                using (StreamWriter w = File.AppendText(Logdatei))
                {
                    w.WriteLine("{0} {2} {1}", DateTime.Now, Text.Replace(Environment.NewLine, ""), tmpKlassenName);
                    w.Close();
                }
            }
            catch (IOException ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
            }
        }  // end method schreibe_Logdatei

    } //end class
} //end namespace
