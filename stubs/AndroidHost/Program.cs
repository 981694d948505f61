// The Android host stand-in's console: the device's screen and touch as text.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
    /// <summary>
    /// Runs the app from a console rather than a touch screen. The main thread keeps running the
    /// app's posted work and reprints the screen whenever its text changes. Lines read on a
    /// background thread become taps, typing, keys, scans and tags. The loop ends on quit, on the
    /// app closing, or once input has ended and the app has been quiet for three seconds.
    /// </summary>
    public static class Program
    {
        private const string Help = "commands: tap N | hold N | type N TEXT | pick N CHOICE | answer TEXT | back | menu | scan CODE | nfc TEXT | nfcid HEX | photo FILE | camera FILE | pause | resume | show | help | quit";

        public static int Main(string[] args)
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            string strProfile = args.Length > 0 ? args[0] : Path.Combine(strDir, "device.json");
            string strData = args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TeltaNor");
            var oHost = new Host(DeviceProfile.Load(strProfile), strData);
            oHost.Start();
            Console.WriteLine(Help);
            // Input comes on its own thread; the main thread keeps running the app meanwhile and
            // shows the screen again whenever it changes.
            var oLines = new BlockingCollection<string>();
            new Thread(() => { string s; while ((s = Console.ReadLine()) != null) oLines.Add(s); oLines.CompleteAdding(); }) { IsBackground = true }.Start();
            string strShown = null;
            DateTime dtQuietSince = DateTime.UtcNow;
            while (true)
            {
                if (MainLoop.RunPending(50)) dtQuietSince = DateTime.UtcNow;
                oHost.Settle(50);
                foreach (string strEvent in oHost.Events) Console.WriteLine("[device] " + strEvent);
                oHost.Events.Clear();
                if (oHost.Finished) break;
                string strScreen = oHost.Screen.Render();
                if (strScreen != strShown)
                {
                    Console.Write(strScreen);
                    Console.Write("> ");
                    strShown = strScreen;
                    dtQuietSince = DateTime.UtcNow;
                }
                string strLine = null;
                if (oLines.TryTake(out strLine, 100))
                {
                    try
                    {
                        if (!Run(oHost, strLine.Trim())) break;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("! " + (ex.InnerException ?? ex).Message);
                    }
                    strShown = null;
                }
                // At the end of the input the app is given time to finish what it does.
                if (oLines.IsCompleted && DateTime.UtcNow - dtQuietSince > TimeSpan.FromSeconds(3)) break;
            }
            return 0;
        }

        private static bool Run(Host oHost, string strLine)
        {
            string[] arrWords = strLine.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            string strRest = strLine.Contains(' ') ? strLine.Substring(strLine.IndexOf(' ') + 1) : "";
            Screen oScreen = oHost.Screen;
            switch (arrWords.Length > 0 ? arrWords[0].ToLowerInvariant() : "show")
            {
                case "quit": return false;
                case "show": break;
                case "help": Console.WriteLine(Help); break;
                case "tap": if (int.TryParse(strRest, out int iTap)) oScreen.Tap(iTap); else oScreen.Tap(strRest); break;
                case "hold": oScreen.LongTap(int.Parse(strRest)); break;
                case "type": oScreen.Type(int.Parse(arrWords[1]), arrWords.Length > 2 ? arrWords[2] : ""); break;
                case "pick": oScreen.Pick(int.Parse(arrWords[1]), arrWords[2]); break;
                case "answer": oScreen.Answer(strRest); break;
                case "back": oHost.Back(); break;
                case "menu": oScreen.Menu(); break;
                case "scan": oHost.Scan(strRest); break;
                // A real tag brings its own id; here the nfc command always hands in the same
                // fixed four-byte id.
                case "nfc": oHost.NfcTag(strRest, new byte[] { 4, 0x5A, 0x11, 0x7C }); break;
                case "nfcid": oHost.NfcTag(null, Enumerable.Range(0, strRest.Length / 2).Select(i => Convert.ToByte(strRest.Substring(i * 2, 2), 16)).ToArray()); break;
                case "photo": oHost.Photo(strRest); break;
                case "camera": if (!oHost.CameraFrame(strRest)) Console.WriteLine("no barcode read"); break;
                case "pause": oHost.Pause(); break;
                case "resume": oHost.Resume(); break;
                default: Console.WriteLine(Help); break;
            }
            return true;
        }
    }
}
