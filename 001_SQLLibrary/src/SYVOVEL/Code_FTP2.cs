/*
 * Wraps one FluentFTP client, plain or behind an HTTP 1.1 proxy depending on
 * ti.settings.proxy_info, and offers connect, listing, existence checks, upload and download on
 * it. Most methods connect lazily, calling Connect only when IsConnected is false, so
 * setServerAdress and setCreds must run first. downloadPaket runs each package download on its own
 * BackgroundWorker, drives a ProgressBar and reports through PaketEvent: 2 on start, 1010 before
 * the temp copy, 0 on success, 1 on failure, 1604 when cancel_all_dls is set, and 404 once no
 * started worker remains. The INI key FTP/MULTIDL decides between one-at-a-time downloads over the
 * shared client and parallel downloads over fresh connections. Errors mostly go to
 * ExceptionHandler.Error_Handler and come back as false, null, 1 or fixed status codes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using SYVOVEL._03Zusatzklassen;
using ExceptionHandler = SYVOVEL._03Zusatzklassen.ExceptionHandler;
using System.IO;
using System.Collections.Generic;
using Path = System.IO.Path;
using System.Threading.Tasks;
using FluentFTP;
using LanriRia;
using System.Linq;

namespace SYVOVEL
{
    public class Code_FTP2
    {
        /// <summary>
        /// Number of downloadPaket workers started and not yet completed; the completion handler
        /// decrements it and raises event 404 at zero.
        /// </summary>
        private int ThreadAnzahl;
        /// <summary>
        /// True while a serial (non-MULTIDL) download holds the shared client; set by the worker
        /// after its wait, cleared only in the serial branch of RunWorkerCompleted.
        /// </summary>
        private bool ActiveDownload;
        /// <summary>
        /// Public stop flag read by the copy loops of downloadPaket and stream_download, which stop
        /// after the current chunk; it also turns a failed downloadPaket result into code 1604
        /// instead of 1.
        /// </summary>
        public bool cancel_all_dls;
        /// <summary>
        /// Holds either an FtpClient or an FtpClientHttp11Proxy, so it is dynamic and its members
        /// are bound at run time; a misspelt member fails only when called.
        /// </summary>
        public dynamic client;
        public delegate void EventDelegate(int returncode, Paket paket);
        private delegate void FortschrittsbalkenSetMaxCallback(ProgressBar Fortschritt, int Wert);
        private delegate void FortschrittsbalkenSetValueCallback(ProgressBar Fortschritt, int Wert);
        /// <summary>
        /// Runtime type of this instance, passed to every log call as the source.
        /// </summary>
        private Type H;

        /// <summary>
        /// Code 2 is raised on the worker thread, the other codes from RunWorkerCompleted, which
        /// runs on the caller's synchronization context when one exists; handlers touching controls
        /// must allow for both.
        /// </summary>
        public event EventDelegate PaketEvent;

        /// <summary>
        /// set_data_con copies the data connection type of the first entry, if there is one.
        /// </summary>
        internal List<FtpProfile> profiles = new List<FtpProfile>();


        /// <summary>
        /// MULTIDL downloads construct a new instance just to get a fresh client with this same
        /// proxy choice, encoding and timeouts.
        /// </summary>
        public Code_FTP2()
        {
            H = GetType();
            // A proxy host of "0" or null means a direct connection; downloadPaket tests only "0"
            // before connecting.
            if (ti.settings.proxy_info.Host == "0" || ti.settings.proxy_info.Host == null)
            {
                client = new FtpClient();             
            }
            else
            {
                client = new FluentFTP.Proxy.FtpClientHttp11Proxy(ti.settings.proxy_info);
            }
            client.Encoding = System.Text.Encoding.UTF8;
            client.ReadTimeout = 10000;
            client.DataConnectionReadTimeout = 10000;
            client.DataConnectionConnectTimeout = 10000;
            // All four timeouts are 10000 ms, covering control connect and read as well as data
            // connect and read.
            client.ConnectTimeout = 10000;
        }

        /// <summary>
        /// Returns true and applies profiles[0].DataConnection when profiles has entries; with an
        /// empty list it returns false and leaves the client unchanged.
        /// </summary>
        public bool set_data_con()
        {
            bool erfolg = false;
            
            var test = new FtpClient("ftp://ftp.adobe.com");
            test.AutoConnectAsync();
            if (profiles.Count() > 0)
            {
                erfolg = true;
                client.DataConnectionType = profiles[0].DataConnection;
            }
            return erfolg;
        }

        public String get_con_type()
        {
            return client.ConnectionType;
        }

        public FtpReply get_reply()
        {
            return client.LastReply;
        }

        /// <summary>
        /// Tries to connect once when not connected and reports IsConnected afterwards; an
        /// exception from Connect reaches the caller.
        /// </summary>
        public bool connect()
        {
            if (!client.IsConnected)
            {
                client.Connect();
            }

            if (!client.IsConnected)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// On success returns a profile with the client's current host, credentials, data
        /// connection type and encoding; any failure, including the 10-second cancellation, yields
        /// a default FtpProfile, so callers tell the cases apart by its fields.
        /// </summary>
        public async Task<FtpProfile> a_con()
        {
            try
            {
                var cts = new CancellationTokenSource(10000);

                // The dynamic call returns dynamic, so the cast to Task lets it be awaited.
                await (Task)client.ConnectAsync(cts.Token);
                return new FtpProfile { Host = client.Host, Credentials = client.Credentials, DataConnection = client.DataConnectionType, Encoding = client.Encoding };
            }
            catch
            {
                return new FtpProfile();
            }
        }

        public FtpDataConnectionType get_DataConnection_type()
        {
            return client.DataConnectionType;
        }

        /// <summary>
        /// Disconnecting makes the next Connect use the new mode; check_file depends on this when
        /// it falls back to PASV, and the change stays for all later calls.
        /// </summary>
        public void set_connection_type(FtpDataConnectionType type)
        {
            client.DataConnectionType = type;
            client.Disconnect();
        }

        /// <summary>
        /// Type.GetType returns null for a name it cannot resolve, and Activator.CreateInstance
        /// then throws; the type also needs a public parameterless constructor.
        /// </summary>
        public T GetInstance<T>(string type)
        {
            return (T)Activator.CreateInstance(Type.GetType(type));
        }

        /// <summary>
        /// Runs handlers synchronously on whatever thread raises the event.
        /// </summary>
        public void OnPaketEvent(int returncode, Paket paket)
        {
            if(PaketEvent != null)
                PaketEvent(returncode, paket);
        }

        public void setCreds(string Usr, string Pwd)
        {
            Log.schreibe_Logdatei("Setze FTP Credentials Benutzer:" + Usr, H);
            client.Credentials = new System.Net.NetworkCredential(Usr, Pwd);
        }

        /// <summary>
        /// SrvAdr.ToString throws on a null address before Host is touched; the port defaults to
        /// 21.
        /// </summary>
        public void setServerAdress(string SrvAdr, int port = 21)
        {
            Log.schreibe_Logdatei("Setze FTP Server Adresse: " + SrvAdr.ToString() + " mit Port: " + port.ToString(), H);
            client.Host = SrvAdr;
            client.Port = port;
        }

        /// <summary>
        /// Returns as soon as the worker starts; outcomes arrive only through PaketEvent.
        /// Fortschritt must not be null, since this method and both UI handlers use it.
        /// </summary>
        public void downloadPaket(Paket paket,
            String destinationFile, ProgressBar Fortschritt)
        {
            
            // With a proxy host set, no connect attempt is made here.
            if(ti.settings.proxy_info.Host == "0") //kein Proxy vorhanden
            {
                if(!client.IsConnected)
                {
                    client.Connect();
                }       
            }                

            string destinationFile2 = "";
            // Turns Windows separators into FTP ones, e.g. "a\b.zip" becomes "a/b.zip"; the result
            // is also the key removed from DLListePfeilCheck on completion.
            string filepath = paket._Paket.PfadFTP.Replace(@"\", @"/");

            // With local_dl the file first lands in the temp folder under Zipdatei, and
            // destinationFile2 keeps the real target for the move after a successful download.
            if(ti.settings.local_dl)
            {
                destinationFile2 = destinationFile;
                destinationFile = Path.Combine(Path.GetTempPath(), paket._Paket.Zipdatei);
            }           
         
            Log.schreibe_Logdatei("Lade Datei:" + filepath + " herunter.", H);

            var bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;

            try
            {
                // In MULTIDL mode each call adds one step, so the bar counts finished files;
                // otherwise it shows a percentage. A MULTIDL value other than true or false makes
                // Convert.ToBoolean throw, the catch below logs it and no worker starts.
                if (Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL","FALSE")) == true)
                {
                    Fortschritt.Maximum = Fortschritt.Maximum + 1;
                } else
                {
                    Fortschritt.Maximum = 100;
                }

                
                // Event wird durch bw.RunWorkerAsync() aufgerufen
                // Daten-Download von der Website in separatem Thread, um UI nicht zu blockieren
                bw.DoWork += (object sender, DoWorkEventArgs e) =>
                {
                    // Einzeln lädt jeder Download über client, gleichzeitige (MULTIDL) über eine eigene Verbindung
                    dynamic verbindung = client;
                    try
                    {
                        if (!Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                        {
                            // When MULTIDL is off, this wait makes downloads run one at a time:
                            // each worker sleeps in two-second steps until the running download
                            // clears ActiveDownload in RunWorkerCompleted. The lock lets only one
                            // waiting worker test and set the flag at a time.
                            lock (this)
                            {
                                while (ActiveDownload)
                                {
                                    if (cancel_all_dls)
                                    {
                                        bw.CancelAsync();
                                    }
                                    Thread.Sleep(2000);
                                }
                                ActiveDownload = true;
                            }
                        }
                        else
                        {
                            // The parallel connection copies credentials, host, port and data
                            // connection type from the shared client and is disconnected in
                            // finally.
                            verbindung = new Code_FTP2().client;
                            verbindung.Credentials = client.Credentials;
                            verbindung.Host = client.Host;
                            verbindung.Port = client.Port;
                            verbindung.DataConnectionType = client.DataConnectionType;
                        }

                        OnPaketEvent(2, paket);

                        // The reader is only closed later; closing it also closes ftpStream.
                        Stream ftpStream = verbindung.OpenRead(filepath);
                        StreamReader reader = new StreamReader(ftpStream);

                        try
                        {
                            // FileMode.Create replaces any existing file at the destination.
                            using(FileStream writeStream = new FileStream(destinationFile, FileMode.Create))
                            {                                       
                                int Length = 4096;
                                Byte[] ersteDaten = new Byte[Length];
                                // The first chunk is read before the loop, so gelesen counts only
                                // bytes from later reads.
                                int bytesRead = ftpStream.Read(ersteDaten, 0, Length);

                                int gelesen = 0;
                                while (bytesRead > 0 && !cancel_all_dls)
                                {
                                    writeStream.Write(ersteDaten, 0, bytesRead);
                                    bytesRead = ftpStream.Read(ersteDaten, 0, Length);
                                    gelesen = gelesen + bytesRead;

                                    int divisor = 1;
                                    // For sizes of 1000 or less the divisor stays 1, so
                                    // tatsGroesse keeps the raw size; an unknown size (0) counts
                                    // as 1, so the percentage only runs over 100.
                                    if (paket._Paket.GroesseZip >1000)
                                    {
                                        divisor = 1000;
                                    }

                                    long tatsGroesse = Math.Max(paket._Paket.GroesseZip / divisor, 1);
                                    if (Fortschritt != null && Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")) == false)
                                    {   
                                        // Integer arithmetic throughout: with GroesseZip 500000,
                                        // tatsGroesse is 500, and gelesen 250000 gives 250 * 100 /
                                        // 500 = 50 percent.
                                        long prozentelesen = ((gelesen / 1000) * 100) / tatsGroesse;
                                        // Values above 100 or below 0 are clamped in
                                        // ProgressChanged.
                                        bw.ReportProgress((int)prozentelesen);
                                    }
                                }
                                writeStream.Close();
                            }
                        }
                        catch (Exception e4)
                        {
                            ExceptionHandler.Error_Handler(e4, "");
                            // the local file could not be written: the download failed
                            e.Result = 1;
                        }
                        reader.Close();
                        
                        // The final server reply is read after the data stream is closed. Its code
                        // becomes the worker result that RunWorkerCompleted parses, unless
                        // writing the file failed.
                        string antwort = verbindung.GetReply().Code;
                        // Keeps 1 after a write failure, otherwise the server code string such as
                        // "226", which int.Parse accepts later.
                        e.Result = e.Result ?? antwort;
                        Log.schreibe_Logdatei(filepath + " Download fertig, status: " + e.Result?.ToString(), GetType());
                    }
                    catch (WebException ex)
                    {
                        ExceptionHandler.Error_Handler(ex, "");  
                        // The status code is stored as Int16; its ToString still parses as an int
                        // in RunWorkerCompleted.
                        e.Result = (Int16)((FtpWebResponse)ex.Response).StatusCode;
                    }
                    catch (Exception e5)
                    {
                        // Other exceptions leave e.Result null, which RunWorkerCompleted turns
                        // into 9000 and treats as a failure.
                        ExceptionHandler.Error_Handler(e5, "");                        
                    }
                    finally
                    {
                        // Only a separate MULTIDL connection is closed; the shared client stays
                        // connected for later calls.
                        if (!ReferenceEquals(verbindung, client))
                        {
                            verbindung.Disconnect();
                        }
                    }
                };

                // Clamps the value: 137 becomes 100, and any negative value also becomes 100.
                // CancelAsync only sets CancellationPending, which DoWork does not read; the copy
                // loop stops through its own cancel_all_dls check.
                bw.ProgressChanged += (object sender, ProgressChangedEventArgs e) =>
                {
                    int fb_wert = 0;
                    if (!Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                    {
                        if (e.ProgressPercentage > 100)
                        {
                            fb_wert = 100;
                        }
                        else if (e.ProgressPercentage < 0)
                        {
                            fb_wert = 100;
                        }
                        else
                        {
                            fb_wert = e.ProgressPercentage;
                        }
                        Fortschritt.Value = fb_wert;
                        if (cancel_all_dls)
                        {
                            bw.CancelAsync();
                        }
                    }
                    
                };
                bw.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) =>
                {
                    
                    // Done for every finished download, successful or not.
                    Properties.Settings.Default.DLListePfeilCheck.Remove(filepath);
                    if (Convert.ToBoolean(ti.settings.INI.IniReadValue("FTP", "MULTIDL", "FALSE")))
                    {
                        // Advances by one per finished file whatever the outcome, matching the
                        // one-step Maximum increase made before the worker started.
                        Fortschritt.Value = Fortschritt.Value + 1;
                        // 9000 stands for no result and lies outside 200 to 299, so it leads to
                        // the failure path.
                        int Returnwert = 9000;
                        if (e.Result != null)
                        {
                            Returnwert = int.Parse(e.Result.ToString());
                        }
                        Log.schreibe_Logdatei("Dateidownload: " + filepath + " abgeschlossen mit Returncode: " + Returnwert.ToString(), H);

                        // Any 2xx reply counts as success, e.g. 226 after a completed transfer.
                        if (Returnwert > 199 && Returnwert < 300)
                        {
                            if (ti.settings.local_dl) 
                            {
                                OnPaketEvent(1010,paket);

                                // File.Copy overwrites an older destinationFile2, as the direct
                                // download does. The temp copy is deleted only after the copy succeeds.
                                File.Copy(destinationFile,destinationFile2, true);
                                File.Delete(destinationFile);

                                destinationFile = destinationFile2;
                            }
                            OnPaketEvent(0, paket);
                        }
                        else
                        {
                            // A failure while cancel_all_dls is set is reported as 1604, every
                            // other failure as 1.
                            if (cancel_all_dls)
                            {
                                OnPaketEvent(1604, paket);
                            }
                            else
                            {
                                OnPaketEvent(1, paket);
                            }
                        }
                        
                    }
                    else
                    {
                        // In serial mode the bar is filled whatever the outcome.
                        Fortschritt.Value = 100;
                        int Returnwert = 9000;

                        if (e.Result != null)
                        { 
                            Returnwert = int.Parse(e.Result.ToString());
                        }
                        if (Returnwert > 199 && Returnwert < 300)
                        {
                            if (ti.settings.local_dl) 
                            {
                                OnPaketEvent(1010,paket);

                                // Same move as the MULTIDL branch: overwrite the target, then
                                // delete the temp file.
                                File.Copy(destinationFile, destinationFile2, true);
                                File.Delete(destinationFile);
                            }
                            OnPaketEvent(0, paket);
                        }
                        else
                        {
                            if (cancel_all_dls)
                            {
                                OnPaketEvent(1604, paket);
                            }
                            else
                            {
                                OnPaketEvent(1, paket);
                            }
                        }
                        // Releases the next waiting serial worker, which polls this flag every two
                        // seconds.
                        ActiveDownload = false;
                    }
                    ThreadAnzahl --;
                    // Event 404 carries a new empty Paket, not the package that just finished.
                    Paket paketi = new Paket();
                    if (ThreadAnzahl == 0)
                    {
                        OnPaketEvent(404, paketi);
                    }                  
                };
                // Counts the started workers on this thread, before the worker runs, so a download
                // that ends early cannot bring the count to zero while others are still queued. The
                // completion handler decrements it and raises event 404 once it reaches zero.
                ThreadAnzahl++;
                bw.RunWorkerAsync();

            }
            catch (WebException webex)
            {
                // Runs only for exceptions thrown before the worker starts; failures inside it are
                // handled in DoWork.
                ExceptionHandler.Error_Handler(webex, ((FtpWebResponse)webex.Response).StatusDescription);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
            }
        }

        /// <summary>
        /// Any error is logged and gives false, so false means either absent or not checkable.
        /// </summary>
        internal bool dir_exists(string folder = "")
        {
            bool Erfolg = false;
            try
            {
                if (!client.IsConnected)
                {
                    client.Connect();
                }
                Erfolg = client.DirectoryExists(folder);
            }
            catch (Exception exc)
            {
                ExceptionHandler.Error_Handler(exc, "");
            }

            return Erfolg;
        }

        /// <summary>
        /// Returns null on any error, which callers can tell apart from an empty listing.
        /// </summary>
        internal FtpListItem[] get_Dir_Contents(string folder = "")
        {
            try
            {
                if (!client.IsConnected)
                {
                    client.Connect();
                }
                return client.GetListing(folder);
            }
            catch(Exception error)
            {
                ExceptionHandler.Error_Handler(error, "");
                return null;
            }
        }

        /// <summary>
        /// Synchronous download over the shared client that returns the server's final reply code
        /// as an int, or 1 after any exception; a set cancel_all_dls ends the copy early, but the
        /// reply is still read.
        /// </summary>
        public int stream_download(string filepath,
            String destinationFile, ProgressBar Fortschirtt = null, long FileSize = 1)
        {
            if (!client.IsConnected)
            {
                client.Connect();
            }

            Stream ftpStream = null;
            StreamReader reader = null;
            FtpReply Abschlussmeldung;

            try
            {
                ftpStream = client.OpenRead(filepath);
                reader = new StreamReader(ftpStream);
                using (FileStream writeStream = new FileStream(destinationFile, FileMode.Create))
                {
                    int Length = 4096;
                    Byte[] ersteDaten = new Byte[Length];
                    int bytesRead = ftpStream.Read(ersteDaten, 0, Length);

                    int gelesen = 0;
                    while (bytesRead > 0 && !cancel_all_dls)
                    {
                        writeStream.Write(ersteDaten, 0, bytesRead);
                        bytesRead = ftpStream.Read(ersteDaten, 0, Length);
                        gelesen = gelesen + bytesRead;
                    }

                    writeStream.Close();
                    ftpStream.Close();
                    reader.Close();

                    // The transfer-complete reply is read only after the data stream is closed.
                    Abschlussmeldung = client.GetReply();

                    writeStream.Dispose();
                    ftpStream.Dispose();
                    reader.Dispose();
                }
            }
            catch (Exception error)
            {
                ExceptionHandler.Error_Handler(error, "");
                return 1;
            }
            finally
            {
                reader?.Close();
            }
            // Abschlussmeldung is always assigned here because the catch returns, e.g. Code "226"
            // gives 226.
            return Int32.Parse(Abschlussmeldung.Code);
        }

        /// <summary>
        /// FluentFTP's DownloadFile takes the local path first, then the remote one; the method
        /// returns 226 whenever the call does not throw and 1 otherwise.
        /// </summary>
        public int downloadFileSingleThread(string filepath,
            String destinationFile, ProgressBar Fortschritt, long FileSize = 1)
        {
            try
            {
                if (!client.IsConnected)
                {
                    client.Connect();
                }

                client.DownloadFile(destinationFile, filepath);
                return 226;
            }
            catch (Exception error)
            {
                ExceptionHandler.Error_Handler(error, "");
                return 1;
            }
        }      

        /// <summary>
        /// True only when UploadFile returns FtpStatus.Success; exceptions, including from Connect,
        /// reach the caller.
        /// </summary>
        public bool upload_file(string local_path, string remote_path)
        {
            if (!client.IsConnected)
            {
                client.Connect();
            }

            return (client.UploadFile(local_path,remote_path) == FtpStatus.Success);
        }

        // Ermittle Dateigröße = Aufruf mit vollem Dateipfad  
        public long getFileSize_old(string filepath)
        {
            Log.schreibe_Logdatei("Ermittle Dateigröße von: " + filepath, H);
            try
            {
                if (!client.IsConnected)
                {
                    client.Connect();
                }
                String test = "Hello and Welcome";
                File.WriteAllText("test.txt",test);
                client.UploadFile("test.txt", "home/test.txt");
                long size = client.GetFileSize(filepath);
                client.DeleteFile("home/test.txt");
                return size;
            }
            catch (Exception error)
            {
                ExceptionHandler.Error_Handler(error, "");
                // Every exception in this method gives -1.
                return -1;
            }
        }

        /// <summary>
        /// Returns 226 whenever check_file returns, true or false; 1604 for a WebException, and 530
        /// for an FtpCommandException or any other exception, including from Connect.
        /// </summary>
        public int check_access(string dateipfad)
        {
            Log.schreibe_Logdatei("Prüfe Benutzerrechte", H);

            try
            {
                if (!client.IsConnected)
                {
                    client.Connect();
                }
                check_file(dateipfad);
                return 226;
            }
            catch (WebException ex)
            {
                ExceptionHandler.Error_Handler(ex, ((FtpWebResponse)ex.Response).StatusDescription);
                return 1604;
            }
            catch (FtpCommandException ex2)
            {
                ExceptionHandler.Error_Handler(ex2, "");
                return 530;
            }
            catch (Exception ex3)
            {
                ExceptionHandler.Error_Handler(ex3, "");
                return 530;
            }
        }

        /// <summary>
        /// Reads the start of path into ftp_test.tmp in a user temp folder and returns true when
        /// opening, reading and the final reply all succeed; Connect runs outside the try, so its
        /// exceptions reach the caller.
        /// </summary>
        internal bool check_file2(string path)
        {
            string tmpPath = DRANODOR_File.userTmp_getVerzeichnis("QUATEREX");
            if (!client.IsConnected)
            {
                client.Connect();
            }

            try
            {  
                Stream ftpStream = client.OpenRead(path);
                StreamReader reader = new StreamReader(ftpStream);

                using (FileStream writeStream = new FileStream(Path.Combine(tmpPath, "ftp_test.tmp"), FileMode.Create))
                {
                    int Length = 512;
                    Byte[] buffer = new Byte[Length];
                    int bytesRead = ftpStream.Read(buffer, 0, Length);
                    
                    int gelesen = 0;
                    // With full 512-byte reads the loop writes four chunks, 2048 bytes, before
                    // gelesen reaches 2048.
                    while (bytesRead > 0 && gelesen < 2048)
                    {
                        writeStream.Write(buffer, 0, bytesRead);
                        bytesRead = ftpStream.Read(buffer, 0, Length);
                        gelesen = gelesen + bytesRead;
                    }

                    writeStream.Close();
                    ftpStream.Close();
                    reader.Close();


                    // Response-Status abfragen, um zu prüfen ob die Datei ordnungsgemäß angefordert wurde

                    client.GetReply();

                    writeStream.Dispose();
                    ftpStream.Dispose();
                    reader.Dispose();


                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Error_Handler(ex, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks existence in the current mode, then once more after switching the shared client
        /// to PASV; an exception in the first try also leads to the PASV retry, and one in the
        /// retry returns false.
        /// </summary>
        internal bool check_file(string path)
        {
            bool Erfolgreich = false;
            try
            {
                if (!client.IsConnected)
                {
                    client.Connect();
                }

                Log.schreibe_Logdatei("prüfe datei:" + path, H);
                Erfolgreich = client.FileExists(path);

                if (!Erfolgreich)
                {
                    set_connection_type(FtpDataConnectionType.PASV);
                    Erfolgreich = client.FileExists(path);
                }

                return Erfolgreich;
            }
            catch (Exception ex)
            {
                Log.schreibe_Logdatei("Exception check file: " + path + "changing to PASV-Mode", GetType());
                set_connection_type(FtpDataConnectionType.PASV);
            }
            try
            {
                Log.schreibe_Logdatei(get_DataConnection_type().ToString(), GetType());
                Erfolgreich = client.FileExists(path);
            }
            catch (Exception ex2)
            {
                ExceptionHandler.Error_Handler(ex2, "");
                return false;
            }
            return Erfolgreich;
        }

        internal bool connected()
        { 
            return client.IsConnected;
        }

        /// <summary>
        /// This tests reachability by connecting with the credentials set to null. The finally
        /// block restores them and always disconnects, including on success.
        /// </summary>
        internal bool check_connection()
        {
            var creds = client.Credentials;
            try
            {                
                client.Credentials = null;
                if (!client.IsConnected)
                {
                    client.Connect();
                }               
                // If the client was already connected, no new login is made, and true is returned
                // straight away.
                return true;
            }
            catch (Exception error)
            {
                ExceptionHandler.Error_Handler(error, "");
                return false;
            }
            finally
            {                
                client.Credentials = creds;
                client.Disconnect();
            }
        }
        /// <summary>
        /// Disposes the shared client that every other method of this instance uses.
        /// </summary>
        internal void close_connection()
        {
            client.Dispose();
        }

        /// <summary>
        /// Succeeds when the client is already connected or Connect works with the current
        /// credentials; unlike check_connection it leaves the connection open.
        /// </summary>
        internal bool check_credentials()
        {
            try
            {
                if (!client.IsConnected)
                {
                    client.Connect();
                }
                return true;
            }
            catch (Exception error)
            {
                ExceptionHandler.Error_Handler(error, "");
                return false;
            }
        }
    }
}
