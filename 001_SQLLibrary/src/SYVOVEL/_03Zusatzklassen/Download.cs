/*
 * Fetches a URL through a WebClient without proxy and writes the response body as text to target,
 * replacing any existing file.
 */
using System.IO;
using System.Net;


namespace SYVOVEL._03Zusatzklassen
{
    static class Download
    {
        public static void download_HTTP_file(string url, string target)
        {  
            WebClient wc = new WebClient();
            wc.Proxy = null;
            Stream st = wc.OpenRead(url);
            StreamReader reader = new StreamReader(st);
            string daten = reader.ReadToEnd();
            File.WriteAllText(target, daten);
        }
    }
}
