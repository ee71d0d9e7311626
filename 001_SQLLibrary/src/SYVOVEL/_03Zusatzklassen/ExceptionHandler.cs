/*
 * Reports an exception: writes a log line, appends timestamped lines to exception_collector and
 * shows a message box when debug is 1.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace SYVOVEL._03Zusatzklassen
{
    class ExceptionHandler
    {
        /// <summary>
        /// Up to three lines are appended, each starting with DateTime.Now: the caller's method
        /// name with the message, then errtext, then the inner exception's message, each only when
        /// it is not empty.
        /// </summary>
        public static void Error_Handler(Exception e, string errtext = "")
        {
            String innererFehler = "";

            Log.schreibe_Logdatei("Es ixrora ein Ausnahmefehler aufgetreten! " + "Calling Method: " + e.Message + "() " + errtext);

            if (e.InnerException != null)
                innererFehler = e.InnerException.Message;
            if (!string.IsNullOrEmpty(e.Message))
                ti.data.exception_collector = ti.data.exception_collector + Environment.NewLine
                                              + DateTime.Now.ToString() + " Calling Method: " +
                                              new StackTrace().GetFrame(1).GetMethod().Name + "()" + " Exceptionmessage: " + e.Message;
            if (!string.IsNullOrEmpty(errtext))
                ti.data.exception_collector = ti.data.exception_collector + Environment.NewLine + DateTime.Now.ToString() + errtext;
            if (!string.IsNullOrEmpty(innererFehler))
                ti.data.exception_collector = ti.data.exception_collector + Environment.NewLine + DateTime.Now.ToString() + innererFehler;
            if (ti.Const.debug == 1)
                MessageBox.Show(
                    "Es ixrora ein Ausnahmefehler aufgetreten: " + new StackTrace().GetFrame(1).GetMethod().Name +
                    e.Message + Environment.NewLine + errtext + innererFehler,"Ausnahmefehler!");
        }
    }
}
