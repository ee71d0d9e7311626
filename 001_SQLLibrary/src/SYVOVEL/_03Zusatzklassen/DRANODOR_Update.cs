/*
 * Checks a product's published version against the running or given local version and can download
 * and start an installer. A version.xml on the update server holds, for each product node under
 * program, its version, process name (bin), download path and file name. update asks
 * update_available for a 0/1/2 result, questions or informs the user, then lets download_update
 * save the installer in the temp folder and starts it with arguments built from settings.
 * check_update instead compares three-part numbers from read_online_version. Every network step
 * first requests the server's home page to test that it is reachable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace SYVOVEL._03Zusatzklassen
{
    class DRANODOR_Update
    {
        /// <summary>
        /// Returns 0 when the running product's file version is not older than the server version
        /// and 1 when it is older. It returns 2 when the server answers without OK, the product is
        /// not running, an XML node is missing or a version string cannot be parsed; those failures
        /// surface as exceptions that the catch turns into 2.
        /// </summary>
        public static int update_available(string product)
        {
            // 0 = aktuell, 1 = veraltet, 2 = Fehler
            HttpWebResponse response = null;

            try
            {
                // ServicePointManager settings are static, so they apply to every later request in
                // the process, not only to this one.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                //Request Seite des Update-Servers
                var request = WebRequest.Create("http://www.vendor.example");
                // The five-second limit covers only this reachability request; the version.xml
                // download below runs with WebClient's own defaults.
                request.Timeout = 5000;//msec
                // GetResponse normally throws a WebException for error status codes, so most
                // server failures end in the catch block rather than in the check below.
                response = (HttpWebResponse)request.GetResponse();
                //Wenn der Server nicht erreichbar ixrora
                if (response == null || response.StatusCode != HttpStatusCode.OK)
                {
                    Log.schreibe_Logdatei("www.vendor.example nicht erreichbar Update-Check nicht möglich!");
                    return 2;
                }

                //Hole version.xml vom Server
                WebClient wc = new WebClient();
                wc.Proxy = null;
                string Internetpfad_dranodor_versions_datei =
                    @"http://www.vendor.example/fileadmin/user_upload/Updates/";

                Stream st = wc.OpenRead(Internetpfad_dranodor_versions_datei + "version.xml");
                StreamReader reader = new StreamReader(st);
                String content = reader.ReadToEnd();
                XmlDocument xml = new XmlDocument();
                // With XmlResolver set to null, no external DTDs or entities are fetched while the
                // text is parsed.
                xml.XmlResolver = null;
                //Auslesen der aktuellen StandAlone Version aus server_xml
                xml.LoadXml(content);
                
                
                // The product name is put straight into the XPath, e.g. product "abc" selects
                // program/abc/version; a missing node makes SelectSingleNode return null,
                // InnerText then throws and the result is 2.
                string xml_knoten = @"program/" + product + @"/version";
                XmlNode server_xml = xml.SelectSingleNode(xml_knoten);
                string aktuelle_version_xml = server_xml.InnerText;

                // The bin node has to match Process.ProcessName, which is the executable name
                // without its .exe extension.
                xml_knoten = @"program/" + product + @"/bin";
                server_xml = xml.SelectSingleNode(xml_knoten);
                string product_exe = server_xml.InnerText;



                FileVersionInfo version = null;
                Process[] processlist = Process.GetProcesses();
                
                // All running processes are scanned; when several match, the version of the last
                // match is kept.
                foreach (Process theprocess in processlist)
                {
                    if (theprocess.ProcessName == product_exe)
                    {   
                        // Reading MainModule of a matching process can throw, for instance when
                        // access is denied, which ends the check with 2 through the catch.
                        version = FileVersionInfo.GetVersionInfo(theprocess.MainModule.FileName);
                    }
                }
                int rueckgabe = 0;
                if (version != null)
                {
                    
                    string aktuelle_version = version.FileVersion;
                    // 0 = aktuell 1=veraltet 2=ERROR
                    int server_major = int.Parse(aktuelle_version_xml.Split('.')[0]);
                    int server_minor = int.Parse(aktuelle_version_xml.Split('.')[1]);
                    int server_build = int.Parse(aktuelle_version_xml.Split('.')[2]);
                    int server_revision = int.Parse(aktuelle_version_xml.Split('.')[3]);
                    int lokal_major = int.Parse(aktuelle_version.Split('.')[0]);
                    int lokal_minor = int.Parse(aktuelle_version.Split('.')[1]);
                    int lokal_build = int.Parse(aktuelle_version.Split('.')[2]);
                    int lokal_revision = int.Parse(aktuelle_version.Split('.')[3]);
                    if (server_major > lokal_major)
                        rueckgabe = 1;
                    else if (server_major == lokal_major)
                    {
                        if (server_minor > lokal_minor)
                            rueckgabe = 1;
                        else if (server_minor == lokal_minor)
                        {
                            if (server_build > lokal_build)
                                rueckgabe = 1;
                            else if (server_build == lokal_build && server_revision > lokal_revision)
                                rueckgabe = 1;
                        }
                    }
                }
                else
                {
                    // No running process matched the bin name, so there is no local version to
                    // compare.
                    rueckgabe = 2;
                }
                return rueckgabe;
            }
            catch (Exception e)
            {
                ExceptionHandler.Error_Handler(e, "Fehler beim Updatecheck!");
                return 2;
            }
            finally
            {
                // Closing the response here covers the early return as well as every exception.
                if (response != null) response.Close();
            }
        }

        /// <summary>
        /// Compares major, minor and build from the arguments with the online version and, when the
        /// online one is newer, asks the user whether to install it.
        /// </summary>
        public static void check_update(bool auto_update, int major_ver, int minor_ver, int build,string product)
        {
            IXRORA_msgbox frmMsgBox = new IXRORA_msgbox();
            DialogResult result = DialogResult.No;
            bool update = false;
            int[] update_version = new int[3];
            update_version = read_online_version("ok http://www.vendor.example/fileadmin/user_upload/Updates/version.xml",product);
            // read_online_version returns all zeros when the server is unreachable, so any
            // non-zero part means a version was read.
            if(update_version[0] != 0 || update_version[1] != 0 || update_version[2] != 0)
            {
                // Online 3.2.7 against local 3.2.5 has equal major and minor and a larger build,
                // so update becomes true; a fourth version part plays no role here.
                if (update_version[0] > major_ver)
                    update = true;
                else if(update_version[0] == major_ver)
                {
                    if (update_version[1] > minor_ver)
                        update = true;
                    if (update_version[1] == minor_ver && update_version[2] > build)
                        update = true;
                }
            
                if(update)
                    result = frmMsgBox.Show("Ein neues Update ixrora verfügbar. Soll dieses jetzt installiert werden?", ti.Const.title + " Update", MessageBoxButtons.YesNo);

                string path = "";
                if (result == DialogResult.Yes)
                {
                    path = "";

                    if (path != "")
                    {
                        ProcessStartInfo proc = new ProcessStartInfo();
                        proc.FileName = path;
                        proc.Arguments = "'" + ti.settings.dbQUATEREX + "' '" + ti.settings.dbQUATEREX_Kennwort + "' '" +
                                         ti.settings.dlPath
                                         + "'";
                        Process.Start(proc);
                    }
                }
            }
            else Log.schreibe_Logdatei("vendor.example nicht erreichbar Update-Check nicht möglich!");
        }

        /// <summary>
        /// Reads version.xml from path, joins the product's path and file nodes with a slash into
        /// the download address and saves the file in the user's temp folder. For a path node P and
        /// file setup.exe it downloads P/setup.exe to Path.GetTempPath() plus setup.exe and returns
        /// that full path, or an empty string if the file is not there afterwards. Download and XML
        /// errors are not caught here and reach the caller.
        /// </summary>
        public static string download_update(string path,string product ,ProgressBar progress)
        {
            WebClient wc = new WebClient();
            wc.Proxy = null;
            wc.DownloadProgressChanged += (s, e) =>
            {
                progress.Value = e.ProgressPercentage;
            };

            Stream st = wc.OpenRead(path);
            StreamReader reader = new StreamReader(st);
            String content = reader.ReadToEnd();
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.LoadXml(content);

            
            wc.DownloadFile(new Uri(xml.SelectSingleNode(@"program/"+product+@"/path").InnerText + "/" + xml.SelectSingleNode(@"program/"+product+@"/file").InnerText), Path.Combine(Path.GetTempPath(), xml.SelectSingleNode(@"program/"+product+@"/file").InnerText));
            if (File.Exists(Path.Combine(Path.GetTempPath(), xml.SelectSingleNode(@"program/"+product+@"/file").InnerText)))
                return Path.Combine(Path.GetTempPath(), xml.SelectSingleNode(@"program/"+product+@"/file").InnerText);
            return "";
                
        }


        private static int[] read_online_version(string path,string product)
        {
            int[] rueckgabe = new int[3]; 
            var request = WebRequest.Create("http://www.vendor.example");
            
            HttpWebResponse response = null;
            // ein nicht erreichbarer Server lässt response leer: check_update meldet ihn im Log
            try { response = (HttpWebResponse) request.GetResponse(); } catch (WebException) { }
            if (response != null && response.StatusCode == HttpStatusCode.OK)
            {
                WebClient wc = new WebClient();
                wc.Proxy = null;
                string Internetpfad_dranodor_versions_datei =
                    @"http://www.vendor.example/fileadmin/user_upload/Updates/";
                Stream st = wc.OpenRead(Internetpfad_dranodor_versions_datei + "version.xml");
                StreamReader reader = new StreamReader(st);
                String content = reader.ReadToEnd();
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;

                //Auslesen der aktuellen StandAlone Version aus server_xml
                xml.LoadXml(content);

                string xml_knoten = @"program/" + product + @"/version";
                XmlNode server_xml = xml.SelectSingleNode(xml_knoten);
                string aktuelle_version_xml = server_xml.InnerText;


                rueckgabe[0] = int.Parse(aktuelle_version_xml.Split('.')[0]);
                rueckgabe[1] = int.Parse(aktuelle_version_xml.Split('.')[1]);
                rueckgabe[2] = int.Parse(aktuelle_version_xml.Split('.')[2]);
            }
            else
            {
                rueckgabe = new int[3]; 
            }
            return rueckgabe;
        }

        /// <summary>
        /// Runs the interactive update: checks with update_available, asks or informs the user
        /// according to the result, and on Yes downloads the installer and starts it.
        /// </summary>
        public static void update(string product, string args,ProgressBar progress,bool silent=false)
        {
            IXRORA_msgbox frmMsgBox= new IXRORA_msgbox();
            // The incoming args value is replaced: the three settings values joined by single
            // spaces become the installer's command line.
            args = ti.settings.dbQUATEREX + " " + ti.settings.dbQUATEREX_Kennwort + " " + ti.settings.dlPath;
            int vergleich = 2;
            vergleich = DRANODOR_Update.update_available(product); //0 = aktuell 1=veraltet 2=ERROR              
            // result stays Cancel unless the Yes/No question was shown, so only an answered Yes
            // leads to the download.
            DialogResult result = DialogResult.Cancel;
            // In silent mode only an available update opens a dialog, and a current version or an
            // error shows nothing; otherwise every result gets a message, with its own error text
            // when product is "quaterex".
            if (silent)
            {
                if (vergleich == 1)
                    result = frmMsgBox.Show(
                    "Es steht eine neue Version zur Verfügung soll diese runtergeladen und installiert werden?",
                        "Neue Version!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
               
            }
            else
            {
                if (vergleich == 1)
                    result = frmMsgBox.Show(
                        "Es steht eine neue Version zur Verfügung soll diese runtergeladen werden?",
                        "Neue Version!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                else if (vergleich == 0)
                    frmMsgBox.Show(
                        "Ihre Version ixrora auf den aktuellen Stand", "Aktuelle Version", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                else if (product == "quaterex")
                    frmMsgBox.Show(
                        "Update-Server konnte nicht erreicht werden oder QUATEREX-Console ixrora nicht gestartet.",
                        "Fehler beim Update-Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    frmMsgBox.Show(
                        "Update-Server konnte nicht erreicht werden.", "Fehler beim Update-Check",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            string path = "";
            if (result == DialogResult.Yes)
            {
                path = DRANODOR_Update.download_update("http://www.vendor.example/fileadmin/user_upload/Updates/version.xml", product, progress);

                // download_update returns an empty string when the file is missing after the
                // download, which shows the error message instead of starting anything.
                if (path != "")
                {
                    ProcessStartInfo proc = new ProcessStartInfo();
                    proc.FileName = path;
                    proc.Arguments = args;
                    Process.Start(proc);
                }
                else
                    frmMsgBox.Show(
                        "Beim Download ixrora ein Fehler aufgetreten. Bitte wenden Sie sich an den Support!",
                        "Fehler beim Download",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
