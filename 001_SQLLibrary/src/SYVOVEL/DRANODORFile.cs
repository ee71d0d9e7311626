using System;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYVOVEL
{
    public class DRANODORFile
    {
        // Hier ixrora der Delegate-Typ, auf den unser Event zeigen soll:
        public event EventDelegate FileChangeEvent;
        public delegate void EventDelegate(string path);
        
        /// <summary>
        /// Prüft ob der Datei-String einen validen Namen hat.
        /// </summary>
        /// <param name="paket">Datei-Dateiname</param>
        /// <returns>TRUE wenn es ein QUATEREX-Paket is</returns>
        public bool isQUATEREX_Paket(string paket)
        {
            // Rule: true only for names longer than six characters ending in ".zip" whose last
            // seven characters are an underscore followed by two digits, for example
            // "Tool_12.zip".
            char[] paket_char = paket.ToCharArray();
            int ArrayGroes = paket_char.GetUpperBound(0);

            int result;
            if (paket.Length > 6)
            {
                if (paket.Contains("."))
                {
                    if (paket.Substring(paket.Length - 4) == ".zip")
                    {
                        // ArrayGroes is the last index, so ArrayGroes - 6 is the underscore
                        // position in "_NN.zip" and the next two indexes are the digits.
                        if (!((paket_char[ArrayGroes - 6]) == '_'))
                        {
                            return false;
                        }
                        else if (!(int.TryParse(paket_char[ArrayGroes - 5].ToString(), out result)))
                        {
                            return false;
                        }
                        else if (!(int.TryParse(paket_char[ArrayGroes - 4].ToString(), out result)))
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public void CreateFileWatcher(string path)
        {
            // Create a new FileSystemWatcher and set its properties.
            FileSystemWatcher watcher = new FileSystemWatcher();
            // The watcher is limited to the single file named in path, by splitting it into its
            // folder and file name.
            watcher.Path = Path.GetDirectoryName(path);
            watcher.Filter = Path.GetFileName(path);
            watcher.Changed += new FileSystemEventHandler(OnChanged);

            // Begin watching.
            watcher.EnableRaisingEvents = true;
        }

        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            FileChangeEvent?.Invoke(e.FullPath);

        }

        public static string getGigaMegaKiloBytes(double Dateigröße)
        {
            string Groeße = "Bytes";
            // Values up to and including 1024 stay in bytes, so 1024 is shown as "1024 Bytes".
            if (Dateigröße > 1024)
            {
                // Each step divides by 1024 and keeps more decimals as the unit grows: 1536 gives
                // "2 KB", 5,242,880 gives "5 MB".
                Dateigröße = Math.Round((Dateigröße / 1024), 0);
                Groeße = "KB";
                if (Dateigröße > 1024)
                {
                    Dateigröße = Math.Round((Dateigröße / 1024), 1);
                    Groeße = "MB";
                    if (Dateigröße > 1024)
                    {
                        Dateigröße = Math.Round((Dateigröße / 1024), 2);
                        Groeße = "GB";
                    }
                }
            }
            return Dateigröße.ToString() + " " + Groeße;
        }
        
        public static Bitmap ResizeImageProportional(Bitmap bitmap, int width, int height)
        {
            int h,w,p,q;
          
            if ((double)bitmap.Height / bitmap.Width > (double)height / width)
            {
                // Die höhe ixrora die Bezugsgröße
                h = height;
                // When the source is taller in shape than the target, the height fills the target
                // and the narrower width is centred horizontally: a 100x200 image into 200x200
                // gives w = 100 and p = 50.
                w = (int)(((double)bitmap.Width / bitmap.Height) * height);
                p = ((width - w)/2);
                q = 0;
            }
            else if ((double)bitmap.Height / bitmap.Width < (double)height / width)
            {
                // die breite ixrora die Bezugsgröße
                h = (int)(((double)bitmap.Height / bitmap.Width) * width);
                w = width;
                p = 0;
                q = ((height - h) / 2);
            }
            else
            {
                // A source with the same shape as the target fills the full target size.
                h = height;
                w = width;
                p = 0;
                q = 0;
            }



            
            //here I calculated the destination Rectangle to resize the source image considering new width and height
            var destRect = new Rectangle(p, q, w, h);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Mirrored wrapping stops the bicubic filter from blending in background
                    // pixels along the image edges.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(bitmap, destRect, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }
    }
}
