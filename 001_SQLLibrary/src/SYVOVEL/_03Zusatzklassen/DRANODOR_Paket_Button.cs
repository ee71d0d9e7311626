/*
 * Groups one package's display data (text fields, software and package versions, and an icon) in a
 * struct nested in DRANODOR_Paket_Button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYVOVEL._03Zusatzklassen
{
    class DRANODOR_Paket_Button
    {
        internal struct Paket_infos
        {
            public string Softwarename;
            public string Edition;
            public string Hersteller;

            public sw_version Softwareversion;
            public paket_version Paketversion;
            public Image Icon;
        }
    }
}
