// Plain stand-in for the Toshiba FlashAir Wi-Fi SD card (a device): answers on 127.0.0.1 the HTTP
// requests WifiCamera makes, from a folder standing for the card: command.cgi?op=100&DIR=/path (the
// file list), thumbnail.cgi?/path (the image itself, no thumbnail is made) and /path (the file).
// Run: mono FlashAir.exe FOLDER [PORT] (0 or none = a free port); prints the card's address.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FlashAir
{
    public class Card : IDisposable
    {
        private readonly HttpListener m_oListener = new HttpListener();
        private readonly string m_strFolder;

        public Card(string strFolder, int iPort = 0)
        {
            m_strFolder = Path.GetFullPath(strFolder);
            // Picks any free loopback port when none is given, where a real FlashAir card serves
            // HTTP on port 80 at its own network address.
            if (iPort == 0)
            {
                var oFree = new TcpListener(IPAddress.Loopback, 0);
                oFree.Start();
                iPort = ((IPEndPoint)oFree.LocalEndpoint).Port;
                oFree.Stop();
            }
            Url = "http://127.0.0.1:" + iPort + "/";
            m_oListener.Prefixes.Add(Url);
            m_oListener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The card's address, for the app's WifiCameraUrl setting.</summary>
        public string Url { get; }

        public static void Main(string[] args)
        {
            using (var oCard = new Card(args[0], args.Length > 1 ? int.Parse(args[1]) : 0))
            {
                Console.WriteLine(oCard.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Serve()
        {
            while (m_oListener.IsListening)
            {
                HttpListenerContext oContext;
                try { oContext = m_oListener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                try { Answer(oContext); }
                catch (Exception) { oContext.Response.StatusCode = 500; }
                oContext.Response.Close();
            }
        }

        private void Answer(HttpListenerContext oContext)
        {
            Uri oUrl = oContext.Request.Url;
            string strQuery = Uri.UnescapeDataString(oUrl.Query.TrimStart('?'));
            byte[] aBody;
            // Only op=100 is answered here; any other command.cgi request falls to the file branch
            // and gets 404, unlike a real FlashAir card, which answers other ops too.
            if (oUrl.AbsolutePath == "/command.cgi" && strQuery.StartsWith("op=100&DIR="))
                aBody = Encoding.ASCII.GetBytes(List(strQuery.Substring("op=100&DIR=".Length)));
            else
            {
                string strFile = Local(oUrl.AbsolutePath == "/thumbnail.cgi" ? strQuery : Uri.UnescapeDataString(oUrl.AbsolutePath));
                if (!File.Exists(strFile)) { oContext.Response.StatusCode = 404; return; }
                aBody = File.ReadAllBytes(strFile);
                oContext.Response.ContentType = "image/jpeg";
            }
            oContext.Response.ContentLength64 = aBody.Length;
            oContext.Response.OutputStream.Write(aBody, 0, aBody.Length);
        }

        private string Local(string strCardPath) => Path.Combine(m_strFolder, strCardPath.Trim('/'));

        /// <summary>The card's list: a header line, then "directory,name,size,attribute,date,time" (FAT date and time) per entry.</summary>
        private string List(string strDir)
        {
            string strLocal = Local(strDir), strParent = strDir.TrimEnd('/');
            var oText = new StringBuilder("WLANSD_FILELIST\r\n");
            if (Directory.Exists(strLocal))
                foreach (FileSystemInfo oEntry in new DirectoryInfo(strLocal).GetFileSystemInfos().OrderBy(o => o.Name))
                {
                    DateTime oTime = oEntry.LastWriteTime;
                    bool bDir = oEntry is DirectoryInfo;
                    oText.AppendFormat("{0},{1},{2},{3},{4},{5}\r\n", strParent, oEntry.Name, bDir ? 0 : ((FileInfo)oEntry).Length, bDir ? 16 : 32,
                        ((oTime.Year - 1980) << 9) | (oTime.Month << 5) | oTime.Day, (oTime.Hour << 11) | (oTime.Minute << 5) | (oTime.Second / 2));
                }
            return oText.ToString();
        }

        public void Dispose() => m_oListener.Close();
    }
}
