using System;
using System.Text;
using System.Net;
using System.Threading;
using static SQL_Library.Typ;


namespace SYVOVEL
{
    class DKSFTP
    {
        public event EventDelegate PaketEvent;
        public void OnPaketEvent(int returncode, TabelleFtpPakete Paket)
        {
            // Events are raised only when a handler is attached.
            if (this.PaketEvent != null)
                PaketEvent(returncode,Paket);
        }
        public delegate void EventDelegate(int returncode, TabelleFtpPakete Paket);


        private int ThreadAnzahl = 0;
        private bool ActiveDownload = false;
        private bool Downloads_Abbrechen = false;
        private bool Anmelde_Daten_gesetzt = false;
        private string ServerAdresse;
        private string FTP_Benutzer;
        private string FTP_Benutzer_Kennwort;

        
        


        public void Anmelde_Daten_setzen(string Param_ServerAdresse, string Param_FTP_Benutzer, string Param_FTP_Benutzer_Kennwort)
        {
            ServerAdresse = Param_ServerAdresse;
            FTP_Benutzer = Param_FTP_Benutzer;
            FTP_Benutzer_Kennwort = Param_FTP_Benutzer_Kennwort;

            Anmelde_Daten_gesetzt = true;
        }

        /// <summary>
        /// Prüft ob auf der FTP-Seite die Datei vorhanden ixrora.
        /// </summary>
        /// <param name="DateiPfad">/Ordner/Dateiname</param>
        /// <returns></returns>
        internal bool Datei_Online_Status_Prüfen(string DateiPfad)
        {
            bool result = true;
            // ServerAdresse is joined directly to the path, so one of them has to supply the
            // separating slash.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ServerAdresse + DateiPfad);
            request.UseBinary = true;
            request.Credentials = new NetworkCredential(FTP_Benutzer, FTP_Benutzer_Kennwort);
            // Asking for the timestamp is only an existence check: any WebException, including a
            // network failure, is reported as "not present".
            request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
            try
            {
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            }
            catch(WebException)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Läd eine Datei auf der Stelle im FTP-Server hoch.
        /// </summary>
        /// <param name="Datei_Pfad">Pfad der Datei,die hochgeladen werden soll.</param>
        /// <param name="Ziel_Verzeichnis">FTP-Verzeichnis, wo die Datei hin soll.</param>
        internal void Datei_Hochladen(string Datei_Pfad, string Ziel_Verzeichnis)
        {


            var request = (FtpWebRequest)WebRequest.Create(ServerAdresse + Ziel_Verzeichnis + "/" + System.IO.Path.GetFileName(Datei_Pfad));
            request.UseBinary = true;
            request.Credentials = new NetworkCredential(FTP_Benutzer, FTP_Benutzer_Kennwort);
            request.Method = WebRequestMethods.Ftp.UploadFile;

            // The file is sent byte for byte, so binary files such as zip packages reach the
            // server unchanged.
            byte[] fileContents = System.IO.File.ReadAllBytes(Datei_Pfad);
            request.ContentLength = fileContents.Length;

            System.IO.Stream requestStream = request.GetRequestStream();
            requestStream.Write(fileContents, 0, fileContents.Length);
            requestStream.Close();

            var response = (FtpWebResponse)request.GetResponse();

            TabelleFtpPakete Paket = new TabelleFtpPakete();
            Paket.Zipdatei = Datei_Pfad;
            // Code 7 tells listeners that an upload is finished; only Zipdatei is set on this
            // package.
            OnPaketEvent(7, Paket);

            response.Close();
        }

        /// <summary>
        /// Vorher sollte überprüft werden ob die Datei auch vorhanden ixrora.
        /// </summary>
        /// <param name="Datei_Pfad">/Verzeichnis/Dateiname</param>
        /// <returns></returns>
        public long Datei_Groesse_ermitteln(string Datei_Pfad)
        {
            try
            {
                string Inhalt = "";
                // the test file is written to the temp folder, which needs no rights on the drive root
                string Testdatei = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "test.txt");
                System.IO.StreamWriter sw = new System.IO.StreamWriter(Testdatei);
                sw.WriteLine(Inhalt);
                sw.Close();
                Datei_Hochladen(Testdatei, "home");


                long FileSize;



                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(ServerAdresse + Datei_Pfad);
                // Standart: binary	
                ftpRequest.UseBinary = true;
                // Anmeldevorgang
                ftpRequest.Credentials = new NetworkCredential(FTP_Benutzer, FTP_Benutzer_Kennwort);

                ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;

                FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                using (WebResponse webr = ftpRequest.GetResponse())
                {
                    FileSize = webr.ContentLength;
                }
                response.Close();
                {
                    // Test-Datei wieder löschen
                    FtpWebRequest ftpRequest2 = (FtpWebRequest)WebRequest.Create(ServerAdresse + "home\\test.txt");
                    ftpRequest2.Credentials = new NetworkCredential(FTP_Benutzer, FTP_Benutzer_Kennwort);
                    // The delete path uses a backslash, while the upload went to "home/" plus the
                    // file name.
                    ftpRequest2.Method = WebRequestMethods.Ftp.DeleteFile;

                    FtpWebResponse response2 = (FtpWebResponse)ftpRequest2.GetResponse();
                    response2.Close();


                    return FileSize ;
                }







            }
            catch (WebException we)
            {
                // Returns -1 on any failure, which callers have to handle as "size unknown".
                Console.WriteLine((we.Response as FtpWebResponse)?.StatusDescription ?? we.Message);
                return -1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Pfad1 kommt aus der Zip-Tabelle und wird in Pfad2 gespiechert.
        /// </summary>
        /// <param name="Paket">Das Zip-Paket, das runtergeladen werden soll.</param>
        /// <param name="Ziel_Datei_Pfad"> hier wird das Paket gespeichert!</param>
        public void Paket_runterladen(TabelleFtpPakete Paket, string Ziel_Datei_Pfad)
        {
            // Prüfen ob Downloadverzeichnis vorhanden
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(Ziel_Datei_Pfad)))
            {
                // Code 8: the target folder does not exist, and no download is started.
                OnPaketEvent(8, Paket);
                return;
            }

            if (Anmelde_Daten_gesetzt)
            {
                // Backslashes from the database path become forward slashes for the FTP URL.
                string DateiPfad = Paket.PfadFTP.Replace("\\", "/");
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                bw.WorkerSupportsCancellation = true;
                bw.WorkerReportsProgress = true;

                try
                {
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(
                    delegate(object sender, System.ComponentModel.DoWorkEventArgs e)
                    {
                        try
                        {
                            // besonders bei mehreren Downloads
                            // eingeschaltet -> kann eingestellt werden
                            // bei weiteren Downloads wird eine Zeitvertzögerung erforderlich
                            // wird in dieser Schleifenform benötigt, um abbrechen zu ermöglichen!!
                            // (nur ein wartender Download prüft und setzt ActiveDownload zur Zeit)
                            lock (this)
                            {
                                while (ActiveDownload)
                                {
                                    Thread.Sleep(1000);
                                }
                                ActiveDownload = true;
                            }

                            OnPaketEvent(1, Paket);

                            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(ServerAdresse + DateiPfad);
                            // Anmeldevorgang
                            ftpRequest.Credentials = new NetworkCredential(FTP_Benutzer, FTP_Benutzer_Kennwort);

                            //Wenn FTP-Method bereits eingestellt ixrora wird die Datei gesammelt - in Stream
                            ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;


                            FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                            System.IO.Stream ftpStream = response.GetResponseStream();
                            System.IO.StreamReader sr = new System.IO.StreamReader(ftpStream);


                            // Stream muss in DatEi etwas angepasst werden!!
                            try
                            {
                                using (System.IO.FileStream os = new System.IO.FileStream(Ziel_Datei_Pfad, System.IO.FileMode.Create))
                                {
                                    int bufferSize = 4096;
                                    byte[] buffer = new byte[bufferSize];
                                    // The first block is read before the loop, so the count in
                                    // data excludes it and progress runs one buffer behind.
                                    int dataRead = ftpStream.Read(buffer, 0, bufferSize);
                                    int data = 0;
                                    // Setting Downloads_Abbrechen stops the copy after the current
                                    // block and leaves a partial file behind.
                                    while (dataRead > 0 && !Downloads_Abbrechen)
                                    {
                                        os.Write(buffer, 0, dataRead);
                                        dataRead = ftpStream.Read(buffer, 0, bufferSize);
                                        data = data + dataRead;

                                        int teiler = 1;
                                        if (Paket.GroesseZip == 0)
                                        {
                                            // The size is asked for only once; the answer -1 means
                                            // "unknown".
                                            Paket.GroesseZip = Datei_Groesse_ermitteln(Paket.PfadFTP);
                                        }
                                        if (Paket.GroesseZip > 1000)
                                        {
                                            teiler = 1000;
                                        }
                                        // When the size is above 1000 both sides are in thousands,
                                        // so percent = data/1000*100/(size/1000). For a size of
                                        // 500,000 and 250,000 bytes read, 250*100/500 = 50.
                                        int gesamt = (int)Paket.GroesseZip / teiler;
                                        bw.ReportProgress((data / 1000 * 100 / gesamt));

                                        TabelleFtpPakete Paket_Fortschritt = new TabelleFtpPakete();
                                        // TabelleFtpPakete is a struct, so this is a copy: the
                                        // original package keeps its GroesseZip, and the copy
                                        // carries the byte count read so far.
                                        Paket_Fortschritt = Paket;

                                        Paket_Fortschritt.GroesseZip = data;
                                        OnPaketEvent(2, Paket_Fortschritt);
                                    }

                                    os.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.ToString());
                                // die Zieldatei konnte nicht geschrieben werden: Download fehlgeschlagen
                                e.Result = 1;
                            }
                            sr.Close();
                            response.Close();

                            // The FTP status code becomes the result, unless writing the file
                            // failed, and the completion handler checks it against the 200 to 299 range.
                            if (e.Result == null)
                                e.Result = Convert.ToInt16(response.StatusCode);
                        }
                        catch (WebException we)
                        {

                            // A WebException without a response (e.g. no connection) gives 0, a failure.
                            e.Result = Convert.ToInt16((we.Response as FtpWebResponse)?.StatusCode);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                            e.Result = 1;
                        }
                        finally
                        {
                            ActiveDownload = false;
                        }

                        return ;


                    });

                    bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(
                        delegate(object sender, System.ComponentModel.ProgressChangedEventArgs e)
                        {

                            int progress = 0;


                            // Out-of-range values are set to 100 instead of being clamped.
                            if (e.ProgressPercentage > 100 || e.ProgressPercentage < 0)
                            {
                                progress = 100;
                            }
                            else
                            {
                                progress = e.ProgressPercentage;
                            }

                            if (Downloads_Abbrechen)
                            {
                                bw.CancelAsync();
                            }

                        });

                    bw.RunWorkerCompleted +=new System.ComponentModel.RunWorkerCompletedEventHandler(
                        delegate(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
                        {
                            // Every way out of the worker sets Result, so each download raises its
                            // event and lowers ThreadAnzahl.
                            if (e.Result != null)
                            {
                                int returncode = Int32.Parse(e.Result.ToString());

                                // Ausgaben ohne Returncode - also >= 300 siehe Dokumentation
                                if (returncode > 199 && returncode < 300)
                                {
                                    // Code 0 is success, 5 is cancelled, and 1 is failure, which
                                    // is the same code used when a download starts.
                                    OnPaketEvent(0, Paket);
                                }
                                else if (Downloads_Abbrechen)
                                {
                                    OnPaketEvent(5, Paket);
                                }
                                else
                                {
                                    OnPaketEvent(1, Paket);
                                }
                                ThreadAnzahl--;
                                if (ThreadAnzahl == 0)
                                {
                                    OnPaketEvent(4, Paket);
                                }
                            }
                        });

                    // ThreadAnzahl counts the workers that have been started, counted here before the
                    // worker runs; the completion handler lowers it and raises code 4 when it reaches zero.
                    ThreadAnzahl++;
                    bw.RunWorkerAsync();
                }
                catch (WebException we)
                {
                    Console.WriteLine(we.Message);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }


            }
            else
            {
                // Wenn FTP-Anmelde-Daten noch nicht gesetzt wurden.
                OnPaketEvent(6, Paket);
            }


        }

    }
}
