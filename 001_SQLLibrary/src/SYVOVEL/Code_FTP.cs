/*
 * Performs FTP directory listings, path checks, uploads and downloads through FtpWebRequest.
 * Callers must first set the credentials, server address and current directory through the
 * setters. Each request builds its URI by appending a path to the server address, and every
 * request except check_access uses the system proxy when ti.settings.Proxy is set. downloadPaket
 * starts a BackgroundWorker per package and reports each package's state through PaketEvent, plus
 * an extra event when the last running worker finishes. downloadFileSingleThread does the same
 * transfer synchronously and returns the status code instead.
 */
using SYVOVEL._03Zusatzklassen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LanriRia;
using FluentFTP;

namespace SYVOVEL
{
    class Code_FTP
    {
        /// <summary>
        /// Sent as a NetworkCredential on each request; both stay null until setCreds is called.
        /// </summary>
        private string Username;
        private string Password;

        /// <summary>
        /// Paths are appended by plain string concatenation, so this value and the path must
        /// together form a full ftp URI, including the separator between them.
        /// </summary>
        private string ServerAdress;
        private string currentDir;
        /// <summary>
        /// Passed to Log.schreibe_Logdatei as the source type of each log line.
        /// </summary>
        private Type H;
        private int ThreadAnzahl;
        private bool ActiveDownload;
        /// <summary>
        /// Set by the caller to stop all downloads. It ends the read loop after the current block,
        /// and makes a non-2xx result report code 1604 instead of 1.
        /// </summary>
        public bool cancel_all_dls;



        //constructor
        public Code_FTP()
        {
            H = this.GetType();
        }

        //FTP_CREDS
        public void setCreds(string Usr, string Pwd)
        {
            // Only the user name is logged; the password is stored but not written.
            Log.schreibe_Logdatei("Setze FTP Credentials Benutzer:" + Usr, H);
            Username = Usr;
            Password = Pwd;
        }

        //FTP_SERVERADRESS
        public void setServerAdress(string SrvAdr)
        {
            // SrvAdr.ToString() throws on null, so a null address fails here before it is stored.
            Log.schreibe_Logdatei("Setze FTP Server Adresse: " + SrvAdr.ToString(), H);
            ServerAdress = SrvAdr;
        }


        //FTP_CURRENTDIR
        public void setCurrentDir(string CurDir)
        {
            Log.schreibe_Logdatei("Setze aktuelles Verzeichnis: " + CurDir.ToString(), H);
            currentDir = CurDir;
        }

        public string getCurrentDir()
        {
            return currentDir;
        }

        //FTP_LISTDIRINFO
        public string[,] get_Dir_Contents()
        {
            try
            {
                Log.schreibe_Logdatei("Ermittle Verzeichnisinhalte: " + ServerAdress + currentDir, H);
                var listRequest = (FtpWebRequest)WebRequest.Create(ServerAdress + currentDir);
                listRequest.Credentials = new NetworkCredential(Username, Password);
                if (ti.settings.Proxy)
                {
                    listRequest.Proxy = WebRequest.GetSystemWebProxy();
                }
                else
                {
                    listRequest.Proxy = null;
                }

                // Lists the current directory with LIST; the reply is read below as ASCII text,
                // one entry per line.
                listRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                listRequest.UseBinary = true;


                try
                {

                    FtpWebResponse listResponse = listRequest.GetResponse() as FtpWebResponse;
                    var listStream = new StreamReader(listResponse.GetResponseStream(), Encoding.ASCII);

                    string content = listStream.ReadToEnd();
                    listResponse.Close();

                    // Splitting on both CR and LF with empty entries removed gives one element per
                    // listing line, whether the server ends lines with CRLF or LF.
                    var directories = content.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // Each row holds a directory flag ("1" or "0"), the fifth whitespace token and
                    // the ninth token; in the Unix ls -l layout these are size and name. A line
                    // such as "drwxr-xr-x 2 u g 4096 Jan 1 10:00 data" gives "1", "4096", "data".
                    string[,] DirArray = new string[directories.GetLength(0), 3];
                    for (var i = 0; i < directories.GetLength(0); i++)
                    {
                        // A line with fewer than nine tokens throws IndexOutOfRangeException on
                        // these splits. The inner catch turns that into a null result for the
                        // whole listing.
                        if (directories[i].Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[0].Left(1) == "d")
                        {
                            DirArray[i, 0] = "1";
                        }
                        else { DirArray[i, 0] = "0"; }

                        DirArray[i, 1] = directories[i].Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[4];
                        DirArray[i, 2] = directories[i].Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[8];
                    }



                    return DirArray;
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Error_Handler(ex, "");
                    // Callers get null, not an empty array, when the request or the parsing fails.
                    return null;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
                return null;
            }
        }

        public List<string> list_directory_details()
        {
            // Returned as is on error, so a failure yields the names read so far, possibly none.
            var lines = new List<string>();
            String line = string.Empty;

            try
            {
                var listRequest = (FtpWebRequest)WebRequest.Create(ServerAdress + currentDir);
                listRequest.Credentials = new NetworkCredential(Username, Password);
                if (ti.settings.Proxy)
                {
                    listRequest.Proxy = WebRequest.GetSystemWebProxy();
                }
                else
                {
                    listRequest.Proxy = null;
                }


                listRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                using (FtpWebResponse listResponse = (FtpWebResponse)listRequest.GetResponse())
                using (StreamReader listStream = new StreamReader(listResponse.GetResponseStream()))
                {
                    // Reading stops at the first empty line or at the end of the stream, so a
                    // blank line ends the listing early.
                    line = listStream.ReadLine();

                    while (!string.IsNullOrEmpty(line))
                    {
                        // Lines starting with 'd' are directories and are skipped, so the list
                        // holds file entries only.
                        if (line[0] != 'd')
                        {
                            // Splitting into at most nine parts keeps all text after the eighth
                            // field, spaces included, as the last part, so file names with spaces
                            // stay whole. A line with fewer than nine fields throws and is caught
                            // below.
                            lines.Add(line.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries)[8]);
                        }

                        line = listStream.ReadLine();
                    }
                }

                return lines;
            }
            catch (IOException ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
            }
            catch (WebException ex)
            {
                // For a server error the FTP status description is passed to the error handler;
                // without a reply it is null.
                ExceptionHandler.Error_Handler(ex, (ex.Response as FtpWebResponse)?.StatusDescription);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
            }

            return lines;
        }

        /// <summary>
        /// Event codes used here: 2 when a download starts, 0 on a 2xx result, 1 on failure, 1604
        /// on failure after cancel_all_dls was set, and 404 with an empty Paket when the last
        /// running worker has completed.
        /// </summary>
        public delegate void EventDelegate(int returncode, Paket paket);
        public event EventDelegate PaketEvent;

        public void OnPaketEvent(int returncode, Paket paket)
        {
            // Handlers run on the thread that raises the event. Code 2 is raised inside DoWork, on
            // the worker thread, so handlers that touch controls there must marshal themselves.
            if (PaketEvent != null) PaketEvent(returncode, paket);
        }

        //FTP_DWNLDSINGLEFILE

        public void downloadPaket(Paket paket, string destinationFile, ProgressBar Fortschritt)
        {
            // Backslashes in the package's FTP path become forward slashes. The result is also the
            // key removed from DLListePfeilCheck on completion.
            string filepath = paket._Paket.PfadFTP.Replace("\\", "/");
            Log.schreibe_Logdatei("Lade Datei:" + ServerAdress + filepath + " herunter.", H);

            var bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            try
            {
                // anzahl der Progressbar Segmente ixrora am Anfang immer die Anzahl der Dateien
                if (Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                {
                    // In parallel mode each package adds one segment to the bar, and
                    // RunWorkerCompleted advances it by one, so the bar counts finished files. In
                    // sequential mode the bar shows 0 to 100 percent of the current file.
                    Fortschritt.Maximum = Fortschritt.Maximum + 1;
                }
                else
                { Fortschritt.Maximum = 100; }
                bw.DoWork += (sender, e) =>
                {
                    try
                    {
                        // The MULTIDL INI value, default FALSE, selects sequential mode here.
                        // Convert.ToBoolean throws on text other than true or false, and the catch
                        // below turns that into result 1337.
                        if (!Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                        {

                            // In sequential mode a worker polls here once a second until the
                            // previous download clears ActiveDownload in its completion handler.
                            // This serializes downloads that are started together; the lock lets
                            // only one waiting worker test and set the flag at a time.
                            lock (this)
                            {
                                while (ActiveDownload)
                                {
                                    if (cancel_all_dls)
                                    {
                                        bw.CancelAsync();
                                    }
                                    System.Threading.Thread.Sleep(1000);
                                }
                                ActiveDownload = true;
                            }
                            // Resets the bar through Invoke, because this line runs on the worker
                            // thread.
                            FortschrittsbalkenSetValue(Fortschritt, 0);
                        }
                        OnPaketEvent(2, paket);

                        var request = (FtpWebRequest)WebRequest.Create(ServerAdress + filepath);
                        request.Credentials = new NetworkCredential(Username, Password);
                        if (ti.settings.Proxy)
                        {
                            request.Proxy = WebRequest.GetSystemWebProxy();
                        }
                        else
                        {

                            request.Proxy = null;
                        }


                        request.Method = WebRequestMethods.Ftp.DownloadFile;


                        // GetResponse starts the transfer; a missing file or a login failure
                        // surfaces here as a WebException.
                        FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                        Stream responseStream = response.GetResponseStream();
                        StreamReader reader = new StreamReader(responseStream);

                        try
                        {
                            // FileMode.Create overwrites an existing destination file.
                            using (var fileStream = new FileStream(destinationFile, FileMode.Create))
                            {

                                int size = 4096;
                                byte[] bytes = new byte[size];




                                int read = responseStream.Read(bytes, 0, size);
                                int downlodedBytes = 0;

                                // Blocks of up to 4096 bytes are written until the stream ends or
                                // cancel_all_dls is set; a cancelled download leaves a partial
                                // file.
                                while (read > 0 && !cancel_all_dls)
                                {

                                    fileStream.Write(bytes, 0, read);

                                    read = responseStream.Read(bytes, 0, size);
                                    downlodedBytes += read;
                                    int unit = 1;
                                    // Sizes above 1000 are scaled to thousands so the percent
                                    // formula works in kilobytes. For example, a size of 50,000
                                    // with 20,000 bytes read gives (20 * 100) / 50 = 40. A size of
                                    // 0 counts as 1, so the percentage only runs over 100.
                                    if (paket._Paket.GroesseZip > 1000)
                                    {
                                        unit = 1000;
                                    }
                                    // At least 1, so a zero or small size never divides by zero.
                                    int gesamtMax = Math.Max((int)paket._Paket.GroesseZip / unit, 1);

                                    //Multidl only delivers the bytes and increases the counter +1 for every file
                                    if (Fortschritt != null)
                                    {
                                        if (!Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                                        {
                                            // In parallel mode no progress is reported from here;
                                            // the bar only moves when a file completes.
                                            bw.ReportProgress(((downlodedBytes / 1000) * 100) / gesamtMax);
                                        }
                                    }
                                } // end while(read > 0)
                                fileStream.Close();
                            } //end using
                        } //end try
                        catch (Exception ex)
                        {
                            // File errors are logged but not rethrown, so the status code set
                            // below still comes from the server reply.
                            ExceptionHandler.Error_Handler(ex, "");
                        }
                        reader.Close();
                        response.Close();
                        // StatusCode is an FtpStatusCode. A completed transfer usually ends with
                        // 226 (ClosingData), which RunWorkerCompleted treats as success.
                        e.Result = Convert.ToInt16(response.StatusCode);
                        Log.schreibe_Logdatei(filepath + " Download fertig, status: " + response.StatusDescription.ToString(), this.GetType());
                    } //end try
                    catch (WebException ex)
                    {
                        ExceptionHandler.Error_Handler(ex, "");
                        // without a server reply (e.g. no connection) the result is 0, a failure
                        e.Result = Convert.ToInt16((ex.Response as FtpWebResponse)?.StatusCode);
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandler.Error_Handler(ex, "");
                        // 1337 lies outside 200-299, so any other error is reported as a failed
                        // package.
                        e.Result = 1337;
                    }
               }; //end dowork

                //ProgressChanged
                bw.ProgressChanged += (sender, e) =>
                {
                    int tmp = 0;
                    if (!Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                    {
                        //Set Progressbar value based on e.Bytes downloaded and destinationFileSize
                        if (e.ProgressPercentage > 100 || e.ProgressPercentage < 0) { tmp = 100; }
                        else { tmp = e.ProgressPercentage; }

                        Fortschritt.Value = tmp;

                        if (cancel_all_dls)
                        {
                            bw.CancelAsync();
                        }
                    }
                };//end progresschanged

                //RunworkerCompleted
                bw.RunWorkerCompleted += (sender, e) =>
                {
                    // Runs for every package whatever the result. It runs on the thread that
                    // started the BackgroundWorker if that thread has a synchronization context.
                    SYVOVEL.Properties.Settings.Default.DLListePfeilCheck.Remove(filepath);
                    //Multidl only delivers the bytes and increases the counter +1 for every file
                    if (Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                    {
                        Fortschritt.Value = Fortschritt.Value + 1 ;
                        // e.Result holds the number set in DoWork; parsing its text gives the
                        // status code that is checked against the 2xx range.
                        int tmpRE = int.Parse(e.Result.ToString());

                        if (tmpRE > 199 && tmpRE < 300)
                        {
                            OnPaketEvent(0, paket);
                        }
                        else
                        {
                            if (cancel_all_dls)
                            {
                                OnPaketEvent(1604, paket);
                            }
                            else { OnPaketEvent(1, paket); }
                        } 
                    }
                    else
                    {
                        Fortschritt.Value = 100;
                        int tmpRE = int.Parse(e.Result.ToString());

                        if (tmpRE > 199 && tmpRE < 300)
                        {
                            OnPaketEvent(0, paket);
                        }
                        else
                        {
                            if (cancel_all_dls)
                            {
                                OnPaketEvent(1604, paket);
                            }
                            else { OnPaketEvent(1, paket); }
                        }

                        // Only sequential mode releases the flag, letting the next waiting worker
                        // leave its polling loop.
                        ActiveDownload = false;
                    }
                    ThreadAnzahl--;
                    Paket leeresPaket = new Paket();
                    // The empty Paket carries no package data; code 404 only marks that the batch
                    // is done.
                    if (ThreadAnzahl == 0)
                    {
                        OnPaketEvent(404, leeresPaket);
                    }

                }; //end runworkercompleted

                // Counts running workers, counted here before the worker starts. It is
                // decremented in RunWorkerCompleted, and reaching zero there signals the end of
                // the batch.
                ThreadAnzahl++;
                // Starting only after the handlers are attached means no progress or completion
                // event is missed.
                bw.RunWorkerAsync();

            }
            catch (WebException ex)
            {
                ExceptionHandler.Error_Handler(ex, ((FtpWebResponse)ex.Response).StatusDescription);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
            }
        } //end method

        //Single Thread Download
        public int downloadFileSingleThread(string filepath, string destinationFile, ProgressBar Fortschritt, long FileSize = 1)
        {
            // Synchronous variant: blocks the caller until the file is written, then returns the
            // FTP status code, or 1337 for errors without a server reply.
            Log.schreibe_Logdatei("Lade Datei:" + filepath + " herunter.", H);

            try
            {
                var request = (FtpWebRequest)WebRequest.Create(ServerAdress + filepath);
                request.Credentials = new NetworkCredential(Username, Password);
                if (ti.settings.Proxy)
                {
                    request.Proxy = WebRequest.GetSystemWebProxy();
                }
                else
                {

                    request.Proxy = null;
                }

                request.Method = WebRequestMethods.Ftp.DownloadFile;


                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);


                using (var fileStream = new FileStream(destinationFile, FileMode.Create))
                {

                    int size = 2048;
                    byte[] bytes = new byte[size];

                    // An empty file gives 0 on the first read: the destination is created empty
                    // and the bar is left unchanged.
                    int read = responseStream.Read(bytes, 0, size);
                    int downlodedBytes = 0;
                    if (read > 0)
                    {
                        if (Fortschritt != null)
                        {
                            FortschrittsbalkenSetValue(Fortschritt, 0);
                        } //end if

                        while (read > 0)
                        {
                            fileStream.Write(bytes, 0, read);
                            read = responseStream.Read(bytes, 0, size);

                            downlodedBytes += read;

                            int unit = 1;
                            if (FileSize > 1000)
                            {
                                unit = 1000;
                            }
                            // With the default FileSize of 1, gesamtMax is 1 and the percentage
                            // grows by 100 per kilobyte, so it is capped at 100 almost at once.
                            // For FileSize 2,000,000, unit is 1000 and gesamtMax is 2000; after
                            // 500,000 bytes the value is 500 * 100 / 2000 = 25.
                            int gesamtMax = Math.Max((int)FileSize / unit, 1);

                            if (Fortschritt != null)
                            {
                                int value_tmp = ((downlodedBytes / 1000) * 100) / gesamtMax;
                                if (value_tmp > 100)
                                    value_tmp = 100;

                                FortschrittsbalkenSetValue(Fortschritt, value_tmp);

                            } //end if

                        } // end while(read > 0)

                        if (Fortschritt != null)
                        {
                            // The bar is set to 100 once the stream ends, whatever the last
                            // computed value was.
                            FortschrittsbalkenSetValue(Fortschritt, 100);
                        } //end if
                    } //end if
                } //end using
                reader.Close();
                response.Close();

                Log.schreibe_Logdatei(filepath + " Download Fertig, status: " + response.StatusDescription.ToString(), H);

                // Converting the enum gives its numeric code, e.g. 226 for ClosingData.
                return Convert.ToInt16(response.StatusCode);
            } //end try
            catch (WebException ex)
            {
                ExceptionHandler.Error_Handler(ex, (ex.Response as FtpWebResponse)?.StatusDescription);
                // With a server reply the FTP status code is returned; without one, such as on a
                // connection failure, the result is 1337.
                return ex.Response != null ? Convert.ToInt16(((FtpWebResponse)ex.Response).StatusCode) : 1337;
            }
            catch (IOException ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
                return 1337;
            }
            catch (UnauthorizedAccessException ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
                return 1337;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
                return 1337;
            }
        } //end method


        private void FortschrittsbalkenSetValue(ProgressBar Fortschritt, int Wert)
        {
            // When called from another thread, Invoke runs this same method again on the bar's UI
            // thread and waits for it there, where the else branch sets the value.
            if (Fortschritt.InvokeRequired)
            {
                FortschrittsbalkenSetValueCallback d = FortschrittsbalkenSetValue;
                Fortschritt.Invoke(d, new object[] { Fortschritt, Wert });
            }
            else
            {
                Fortschritt.Value = Wert;
            }
        }

        /// <summary>
        /// Same marshalling pattern as the value setter, applied to the bar's Maximum.
        /// </summary>
        private void FortschrittsbalkenSetMax(ProgressBar Fortschritt, int Wert)
        {
            if (Fortschritt.InvokeRequired)
            {
                FortschrittsbalkenSetMaxCallback d = FortschrittsbalkenSetMax;
                Fortschritt.Invoke(d, new object[] { Fortschritt, Wert });
            }
            else
            {
                Fortschritt.Maximum = Wert;
            }
        }

        //FTP_FILESIZE
        public long getFileSize_old(string filepath)
        {

            Log.schreibe_Logdatei("Ermittle Dateigröße von: " + filepath, H);

            //FTP SIZE only works with fileuploads

            try
            {
                string inputfilepath = "";
                var sw = new StreamWriter(@"c:\test.txt");
                sw.WriteLine(inputfilepath);
                sw.Close();
                Upload_Datei(@"c:\test.txt");

                var request = (FtpWebRequest)WebRequest.Create(ServerAdress + filepath);
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(Username, Password);
                if (ti.settings.Proxy)
                {
                    request.Proxy = WebRequest.GetSystemWebProxy();
                }
                else
                {
                    request.Proxy = null;
                }

                request.Method = WebRequestMethods.Ftp.GetFileSize;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                long size;
                using (WebResponse response1 = request.GetResponse())
                {
                    // The size is taken from ContentLength of the SIZE reply.
                    size = response1.ContentLength;
                }

                response.Close();
                Log.schreibe_Logdatei(filepath + " Dateigröße: " + size.ToString(), H);


                {
                    var request2 = (FtpWebRequest)WebRequest.Create(ServerAdress + @"home\test.txt");
                    request2.Credentials = new NetworkCredential(Username, Password);
                    if (ti.settings.Proxy)
                    {
                        request2.Proxy = WebRequest.GetSystemWebProxy();
                    }
                    else
                    {

                        request2.Proxy = null;
                    }

                    // The size is returned only after the delete request gets a reply. If the
                    // delete fails, the WebException handler returns 0 instead of the size.
                    request2.Method = WebRequestMethods.Ftp.DeleteFile;
                    {
                        var response2 = (FtpWebResponse)request2.GetResponse();
                        Console.WriteLine("Delete status: {0}", response.StatusDescription);
                        response.Close();
                        return size;
                    }
                }
            }
            catch (WebException ex)
            {
                Log.schreibe_Logdatei("Fehler Ermittlung Dateigröße: " + (ex.Response as FtpWebResponse)?.StatusDescription + ex.Message, H);
                Console.WriteLine((ex.Response as FtpWebResponse)?.StatusDescription);
                // Returning 0 for FTP errors and -1 for others lets callers tell the two apart.
                return 0;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
                return -1;
            }
        }

        //FTP_CHECKACCESS
        public int check_access(string dateipfad)
        {
            // Probes access by opening a download of dateipfad and closing it unread; the returned
            // status code is the answer. No proxy is set on this request, unlike the others in
            // this class.
            Log.schreibe_Logdatei("Prüfe Benutzerrechte", H);
            try
            {
                //Dateipfad der Zugriffsdatei
                var request = (FtpWebRequest)WebRequest.Create(ServerAdress + dateipfad);
                request.Credentials = new NetworkCredential(Username, Password);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UsePassive = true;
                request.UseBinary = false;

                try
                {

                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();


                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);


                    reader.Close();
                    response.Close();
                    Log.schreibe_Logdatei("Benutzerrechte Returncode: " + (int)response.StatusCode, H);
                    return (int)response.StatusCode;
                }
                catch (WebException ex)
                {
                    if (ex.Response == null)
                    {
                        ExceptionHandler.Error_Handler(ex, ex.InnerException.Message);

                        // 1 means there was no server reply. A reply error returns its FTP status
                        // code, and any other exception returns 1604.
                        return 1;
                    }
                    ExceptionHandler.Error_Handler(ex, ((FtpWebResponse)ex.Response).StatusDescription);

                    return Convert.ToInt16(((FtpWebResponse)ex.Response).StatusCode);
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Error_Handler(ex, "");

                    return 1604;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");

                return 1604;
            }
        }

        internal bool check_file(string path)
        {
            Log.schreibe_Logdatei("prüfe datei:" + path, H);
            bool status = true;

            // Asks for the file's timestamp only to learn whether the server accepts the path; the
            // answer is discarded.
            var request = (FtpWebRequest)WebRequest.Create(ServerAdress + path);
            request.UseBinary = true;
            request.Credentials = new NetworkCredential(Username, Password);
            if (ti.settings.Proxy)
            {
                request.Proxy = WebRequest.GetSystemWebProxy();
            }
            else
            {
                request.Proxy = null;
            }

            request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
            // Only GetResponse is guarded. A malformed URI from WebRequest.Create above throws to
            // the caller, and only a WebException maps to false.
            try
            {

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                Log.schreibe_Logdatei("Fehler:" + ex.Message, H);
                status = false;
            }

            return status;
        }

        internal void Upload_Datei(string datei)
        {
            // The target path is home/ plus the local file name, appended to the server address.
            var request = (FtpWebRequest)WebRequest.Create(ServerAdress + "home/" + Path.GetFileName(datei));
            request.UseBinary = true;
            request.Credentials = new NetworkCredential(Username, Password);
            if (ti.settings.Proxy)
            {
                request.Proxy = WebRequest.GetSystemWebProxy();
            }
            else
            {
                request.Proxy = null;
            }

            request.Method = WebRequestMethods.Ftp.UploadFile;


            StreamReader sourceStream = new StreamReader(datei);
            // The file is read as text and sent as its UTF-8 encoding. ContentLength is set from
            // that byte count before the request stream is opened.
            byte[] fileContents = Encoding.UTF8.GetBytes(sourceStream.ReadToEnd());

            sourceStream.Close();
            request.ContentLength = fileContents.Length;



            Stream requestStream = request.GetRequestStream();
            requestStream.Write(fileContents, 0, fileContents.Length);
            requestStream.Close();

            // Nothing is caught in this method, so failures reach the caller, such as
            // getFileSize_old's handlers.
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();

            Console.WriteLine("Upload File Complete, status {0}", response.StatusDescription);

            response.Close();
        }

        /// <summary>
        /// Delegate types that match the two setter helpers, so each helper can pass itself to
        /// Control.Invoke.
        /// </summary>
        private delegate void FortschrittsbalkenSetValueCallback(ProgressBar Fortschritt, int Wert);
        private delegate void FortschrittsbalkenSetMaxCallback(ProgressBar Fortschritt, int Wert);
    } //end classCode_FTP
} //end namespace
