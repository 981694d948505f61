/*
 * Drives the app's Bluetooth temperature and vibration readings end to end against scripted
 * instruments. Play listens on a loopback port and maps an instrument address to it in
 * Android.HostProfile.DevicePorts, then answers each line the app writes. OpenPoint opens a demo
 * route point, the tests tap through TestApp.Screen and poll the rendered screen with
 * MainLoop.RunUntil, and SavedValue reads back what the route database stored. Other tests call
 * the managers' non-public parsers through reflection, feed synthetic sine samples straight to
 * VibrationDataProcessing, and collect the alerts that failures end in. AppReg settings and the
 * host profile are static and shared, so tests set what they rely on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms.Platform.Android;
using TeltaNor.Model;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Temperature and vibration readings from Bluetooth instruments played by the tests on loopback ports.</summary>
    public class BluetoothTests
    {
        /// <summary>Plays an instrument on a free loopback port: answers the connect (null) and each line the manager writes; an answer's parts split by \u0100 are sent 1.5 s apart.</summary>
        private static Task Play(string strAddress, Func<string, string> fnAnswer)
        {
            TestApp.CloseOpened();
            // Port 0 lets the system pick a free port; reading it back from LocalEndpoint and
            // mapping the address to it sends the app's connection to that address to this
            // listener.
            var oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            Android.HostProfile.DevicePorts[strAddress] = ((IPEndPoint)oListener.LocalEndpoint).Port;
            // The instrument plays on a pool thread so the test can keep driving the UI; the
            // returned task ends once the app closes its connection, which the test on leaving the
            // point waits for.
            return Task.Run(() =>
            {
                using (var oClient = oListener.AcceptTcpClient())
                using (var oStream = oClient.GetStream())
                {
                    var oReader = new StreamReader(oStream, Encoding.ASCII);
                    string strLine = null;
                    // The do-while answers once with null before anything is read, standing for
                    // the connect, then once per line received; ReadLine gives null when the app
                    // closes the stream, ending the loop.
                    do
                    {
                        string strAnswer = fnAnswer(strLine);
                        string[] arrParts = strAnswer?.Split('\u0100') ?? new string[0];
                        for (int i = 0; i < arrParts.Length; i++)
                        {
                            if (i > 0) System.Threading.Thread.Sleep(1500);
                            // Each char is cast straight to a byte rather than going through
                            // Encoding.ASCII, which would turn sample bytes above 0x7F into '?'.
                            byte[] arr = arrParts[i].Select(c => (byte)c).ToArray(); oStream.Write(arr, 0, arr.Length);
                        }
                    } while ((strLine = oReader.ReadLine()) != null);
                }
                oListener.Stop();
            });
        }

        /// <summary>Opens the demo route's point of the barcode on the point page, with the instrument chosen in settings.</summary>
        private static void OpenPoint(string strBarcode)
        {
            TestApp.CloseOpened();
            TestApp.Open(new PointTabbedPage(TestApp.Await(new TeltaNor.ViewModel.RouteHierPageViewModel().SearchBarcode(strBarcode, TestApp.DemoRoute()))));
            // Only VIB-DE is given 5000 ms to show its instruction page, whose done icon is
            // tapped; other barcodes pass a timeout of 0.
            if (MainLoop.RunUntil(() => TestApp.Show().Contains("[PointInstructionPage]"), strBarcode == "VIB-DE" ? 5000 : 0)) TestApp.Screen.Tap("ic_done_black");
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("button: Collect"), 5000));
        }

        /// <summary>The current (not history) value of the point's float reading in the route database.</summary>
        private static object SavedValue(string strPoint, string strTable = "ReadingDataFloat", string strColumn = "fValue")
        {
            using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
            {
                // With no route database the result is null, which the callers' "is double" checks
                // treat as not saved yet, so polling goes on.
                if (oDB == null) return null;
                var oCmd = oDB.CreateCommand();
                // Table and column are spliced into the text because SQL parameters carry only
                // values; bHistory = 0 leaves out history readings, and ExecuteScalar gives null
                // when no row matches.
                oCmd.CommandText = "SELECT d." + strColumn + " FROM " + strTable + " d JOIN Reading r ON r.gPK = d.gReading JOIN Route p ON p.gPK = r.gRoute WHERE p.szID = $id AND r.bHistory = 0";
                oCmd.Parameters.AddWithValue("$id", strPoint);
                return oCmd.ExecuteScalar();
            }
        }

        /// <summary>The Liberator's answers: its ID, the actual sample rate, samples in buffer, scale factor and the samples (a sine of 40 cycles in 1024, 24 bits each, high byte first).</summary>
        private static string Liberator(string strCommand)
        {
            if (strCommand == "*IDN?") return "Satellite 402\r\n";
            // Any command starting with VD gets the sample rate: at 2560 samples a second, 1024
            // samples span 0.4 s and one FFT line is 2560 / 1024 = 2.5 Hz.
            if (strCommand != null && strCommand.StartsWith("VD")) return "2560.0\r\n";
            if (strCommand == "~C") return "1024\r\n";
            if (strCommand == "~VS0") return "0.0000002\r\n";
            if (strCommand != null && strCommand.StartsWith("~VD0,"))
            {
                var oSamples = new StringBuilder();
                // The count is parsed from after the five chars "~VD0,", so ~VD0,1024 gives 1024
                // samples of three chars each, 3072 in all.
                for (int i = 0; i < int.Parse(strCommand.Substring(5)); i++)
                {
                    int iValue = (int)Math.Round(100000 * Math.Sin(2 * Math.PI * 40 * i / 1024.0)) & 0xFFFFFF;
                    oSamples.Append((char)(iValue >> 16)).Append((char)((iValue >> 8) & 0xFF)).Append((char)(iValue & 0xFF));
                }
                return oSamples.ToString();
            }
            return null;
        }

        [Fact]
        public void LiberatorReadingIsSavedAndShownAsFftAndWaveform()
        {
            Play("00:11:22:33:44:03", Liberator);
            AppReg.VibrationDevice = Constant.VibrationDevice.Liberator;
            AppReg.BluetoothAddress = "00:11:22:33:44:03";
            AppReg.SensorSettlingTime = 0;
            AppReg.SpectrumAverages = 2;
            OpenPoint("VIB-DE");
            TestApp.Screen.Tap("button: Collect");
            // 0.2 g at 100 Hz: a peak velocity of 3.1 mm/s, in the unit of the demo overall
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Overall 3.14 mm/s"), 20000));

            TestApp.Screen.Tap("Grid \"FFT\"");
            TestApp.Show();
            var lstFft = ((TeltaNor.ViewModel.FftChartVm)TestApp.Screen.CurrentPage.BindingContext).ObsColl;
            Assert.Equal(400, lstFft.Count);
            Assert.Equal(40, lstFft.IndexOf(lstFft.OrderByDescending(o => o.ValueY).First()));
            TestApp.Host.Back();
            TestApp.Show();
            TestApp.Screen.Tap("Grid \"Time\"");
            TestApp.Show();
            var lstTwf = ((TeltaNor.ViewModel.TwfChartVm)TestApp.Screen.CurrentPage.BindingContext).ObsColl;
            Assert.Equal(0.2, lstTwf.Max(o => o.ValueY), 2);
            TestApp.Host.Back();
            TestApp.Show();

            TestApp.Screen.Tap("ic_done_white");
            Assert.True(MainLoop.RunUntil(() => SavedValue("VIB-DE") is double d && Math.Abs(d - 3.14) < 5e-3, 10000));
            // The stored spectrum is 1600 bytes, four for each of the 400 lines.
            Assert.Equal(400 * 4, ((byte[])SavedValue("VIB-DE", "ReadingDataVibe", "arrFFT")).Length);
        }

        [Fact]
        public void LiberatorAnswersInACommaLocaleInPiecesOrGarbledOnceGiveTheSameReading()
        {
            // A phone set to Norwegian (decimal comma), a sample rate answer garbled once, and the samples arriving in two pieces
            bool bGarbled = false;
            // bGarbled is set inside the condition, so only the first VD request gets 25#0 and
            // later ones the real rate; the samples come split at char 1000, which is 333 samples
            // and one byte of the next, then the rest 1.5 s later.
            Play("00:11:22:33:44:03", s => s != null && s.StartsWith("VD") && !bGarbled && (bGarbled = true) ? "25#0\r\n"
                : s != null && s.StartsWith("~VD0,") ? Liberator(s).Insert(1000, "\u0100") : Liberator(s));
            AppReg.VibrationDevice = Constant.VibrationDevice.Liberator;
            AppReg.BluetoothAddress = "00:11:22:33:44:03";
            AppReg.SensorSettlingTime = 0;
            AppReg.SpectrumAverages = 1;
            var oCulture = System.Globalization.CultureInfo.CurrentCulture;
            // Both the current and the default thread culture are set, so code on other threads
            // also formats with a decimal comma; the finally block puts both back.
            System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("nb-NO");
            try
            {
                OpenPoint("VIB-DE");
                TestApp.Screen.Tap("button: Collect");
                Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Overall 3,14 mm/s"), 20000));
            }
            finally { System.Globalization.CultureInfo.CurrentCulture = oCulture; System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null; }
        }

        [Fact]
        public void RaytekReadingIsFilledInAndSaved()
        {
            // The Raytek sends nothing on connect and answers only ?KC and ?T.
            Play("00:11:22:33:44:01", s => s == null ? null : s == "?KC" ? "!KC 0200\r\n" : s == "?T" ? "!T 25.3\r\n" : null);
            AppReg.TemperatureDevice = Constant.TemperatureDevice.Raytek_MX_4BT;
            OpenPoint("TEMP");
            var oScreen = TestApp.Screen;
            oScreen.Tap("button: Collect");
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Temperature 25.3 °C"), 10000));
            // The button stays disabled as Collecting... after the value is shown.
            Assert.Contains("button: Collecting... [disabled]", TestApp.Show());
            oScreen.Tap("ic_done_white");
            Assert.True(MainLoop.RunUntil(() => SavedValue("TEMP") is double d && Math.Abs(d - 25.3) < 1e-3, 10000));
        }

        [Fact]
        public void Tpi377ReadingIsFilledInAndSaved()
        {
            // The TPI 377 sends its reading on connect unasked and answers nothing the app writes.
            Play("00:11:22:33:44:02", s => s == null ? "TPI377BT IR 31.7C\r\n" : null);
            AppReg.TemperatureDevice = Constant.TemperatureDevice.TPI_377BT;
            OpenPoint("TEMP");
            TestApp.Screen.Tap("button: Collect");
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Temperature 31.7 °C"), 10000));
            TestApp.Screen.Tap("ic_done_white");
            Assert.True(MainLoop.RunUntil(() => SavedValue("TEMP") is double d && Math.Abs(d - 31.7) < 1e-3, 10000));
        }

        [Fact]
        public void ConnectionStateIsShownAndLeavingThePointEndsTheReading()
        {
            TestApp.CloseOpened();
            // No listener in these tests uses port 1, so connecting fails and the button shows
            // Connecting... until Play below maps the address to its own port.
            Android.HostProfile.DevicePorts["00:11:22:33:44:01"] = 1;
            AppReg.TemperatureDevice = Constant.TemperatureDevice.Raytek_MX_4BT;
            OpenPoint("TEMP");
            TestApp.Screen.Tap("button: Collect");
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("button: Connecting... [disabled]"), 5000));
            var oInstrument = Play("00:11:22:33:44:01", s => s == null ? null : s == "?KC" ? "!KC 0200\r\n" : s == "?T" ? "!T 21.0\r\n" : null);
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Temperature 21.0 °C"), 10000));
            Assert.Contains("button: Collecting... [disabled]", TestApp.Show());
            TestApp.Screen.Tap("ic_done_white");
            // Tapping done must end the reading: the instrument's task completes only once the app
            // closes its connection, and no control may stay disabled.
            Assert.True(MainLoop.RunUntil(() => oInstrument.IsCompleted && !TestApp.Show().Contains("[disabled]"), 10000));
        }

        [Fact]
        public void ManagersParseTheInstrumentsAnswers()
        {
            // Invokes a non-public instance method by name; for a ref parameter reflection writes
            // the new value back into the argument array.
            Func<object, string, object[], object> fnCall = (o, strMethod, arr) => o.GetType().GetMethod(strMethod, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(o, arr);
            var oRaytek = new TeltaNor.Droid.Model.RaytekMX4BTManager();
            Assert.Equal("25.3", fnCall(oRaytek, "GetDataFromResult", new object[] { "!T 25.3\r\n" }));
            Assert.Equal("-2.5", fnCall(oRaytek, "GetDataFromResult", new object[] { "!T -2.5\r\n" }));
            Assert.Equal("", fnCall(oRaytek, "GetDataFromResult", new object[] { "!KC 0200\r\n" }));
            // A temperature with no decimal part, like the !KC answer, gives an empty string.
            Assert.Equal("", fnCall(oRaytek, "GetDataFromResult", new object[] { "!T 2\r\n" }));

            var oTpi = new TeltaNor.Droid.Model.TPI377BTManager();
            fnCall(oTpi, "ParseTPIData", new object[] { "TPI377BT IR 23.5C\r\n" });
            // Only the IR line keeps its value, unit letter included; the TC line clears
            // m_strData.
            Assert.Equal("23.5C", oTpi.GetType().GetField("m_strData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(oTpi));
            fnCall(oTpi, "ParseTPIData", new object[] { "TPI377BT TC 23.5C\r\n" });
            Assert.Equal("", oTpi.GetType().GetField("m_strData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(oTpi));

            var oLiberator = new TeltaNor.Droid.Model.LiberatorBTManager();
            // The answer must be framed by CR LF: the trailing NULs are dropped and the text
            // between comes back through the ref argument, which is why arrArgs is kept and
            // checked.
            var arrArgs = new object[] { "\r\n2560.0\r\n\0\0" };
            Assert.True((bool)fnCall(oLiberator, "GetDataFromResult", arrArgs));
            Assert.Equal("2560.0", arrArgs[0]);
            Assert.False((bool)fnCall(oLiberator, "GetDataFromResult", new object[] { "2560.0" }));
            Assert.False((bool)fnCall(oLiberator, "GetDataFromResult", new object[] { "\r\n\r\n" }));
        }

        /// <summary>Raw samples of a sine of 40 cycles in 1024 at 2560 Hz (100 Hz), peak iCounts, as the Liberator sends them.</summary>
        private static VibrationData Sine(int iCounts, int iIteration)
        {
            var oArgs = new VibArgs { gLineResolution = ResG.VIBLRF_400, FMaxSel = ResG.VIBFREQUENCYRANGE_1kHz60kCPM, RawWaveformType = ResG.RAWWAVEFORMTYPE_Gs, nCollectionMethod = 1,
                TWFFilter = ResG.VIBHIGHPASSFILTER_2Hz, DetectionType = ResG.VIBDT_Peak, SettingsFrequencyScaleType = ResG.VIBFREQUENCYTYPE_Hz, Window = ResG.VIBWT_Hanning, NoOfAverages = 2, Iteration = iIteration };
            // With a scale of 1e-4 per count, 100000 counts make a waveform peak of 10.0, as the
            // test asserts.
            var oData = new VibrationData(oArgs) { ActualSampleRate = 2560, ScaleFactorForChannel = 1e-4 };
            for (int i = 0; i < oData.SampleSize; i++)
            {
                int iValue = (int)Math.Round(iCounts * Math.Sin(2 * Math.PI * 40 * i / 1024.0)) & 0xFFFFFF;
                oData.bRaw[i * 3] = (byte)(iValue >> 16); oData.bRaw[i * 3 + 1] = (byte)(iValue >> 8); oData.bRaw[i * 3 + 2] = (byte)iValue;
            }
            return oData;
        }

        [Fact]
        public void SineGivesItsPeakAtItsBinAndOverallsAreAveraged()
        {
            TestApp.CloseOpened();
            var oProc = new VibrationDataProcessing();
            Assert.Equal(0, oProc.ProcessData(Sine(100000, 1)));
            double[] arrTwf = null, arrFft = null;
            oProc.GetTWF(ref arrTwf);
            oProc.GetFFT(ref arrFft);
            Assert.Equal(1024, arrTwf.Length);
            Assert.Equal(10.0, arrTwf.Max(), 3);
            Assert.Equal(40, Array.IndexOf(arrFft, arrFft.Max()));
            double dFirst = oProc.m_dOverall;
            Assert.Equal(0, oProc.ProcessData(Sine(300000, 2)));
            // Triple the counts gives triple the overall, and the average over the two runs is (1
            // + 3) / 2 = 2 times the first.
            Assert.Equal(3 * dFirst, oProc.m_dOverall, 3);
            Assert.Equal(2 * dFirst, oProc.m_dOverallAvg, 3);
        }

        /// <summary>Taps Collect on the open point page and returns the alert the reading ends in, answered; Collect is enabled again.</summary>
        private static string CollectAlert()
        {
            // Taps the element listed right after PointDataViewParamCollect rather than a button
            // found by text, whose label changes while collecting.
            TestApp.Screen.Tap(TestApp.Screen.Find("PointDataViewParamCollect") + 1);
            Assert.True(MainLoop.RunUntil(() => TestApp.Screen.Dialog is Xamarin.Forms.Internals.AlertArguments, 20000));
            var oAlert = (Xamarin.Forms.Internals.AlertArguments)TestApp.Screen.Dialog;
            TestApp.Screen.Answer("OK");
            // Each alert is answered and Collect enabled again before returning, so one open page
            // serves several calls.
            Assert.True(MainLoop.RunUntil(() => !TestApp.Show().Contains("[disabled]"), 5000));
            return oAlert.Title + ": " + oAlert.Message;
        }

        [Fact]
        public void TemperatureErrorsEndInTheirMessages()
        {
            // Every request other than ?KC gets a temperature that is not a number.
            Play("00:11:22:33:44:01", s => s == null ? null : s == "?KC" ? "!KC 0200\r\n" : "!T ab.c\r\n");
            AppReg.TemperatureDevice = Constant.TemperatureDevice.Raytek_MX_4BT;
            OpenPoint("TEMP");
            Assert.Equal("Searching for the temperature device...: Could not read the temperature data.", CollectAlert());
            // The following cases change the host profile without reopening the point; the finally
            // block restores the adapter and the pairing.
            Android.HostProfile.PairedDevices.Remove("00:11:22:33:44:01");
            Assert.EndsWith(": The Bluetooth device is not paired.", CollectAlert());
            Android.HostProfile.HasBluetooth = false;
            try { Assert.EndsWith(": No Bluetooth adapter was found.", CollectAlert()); }
            finally { Android.HostProfile.HasBluetooth = true; Android.HostProfile.PairedDevices["00:11:22:33:44:01"] = "IR Therm R2"; }
        }

        [Fact]
        public void VibrationErrorsEndInTheirMessages()
        {
            // Only the sample rate request goes unanswered.
            Play("00:11:22:33:44:03", s => s != null && s.StartsWith("VD") ? null : Liberator(s));
            AppReg.VibrationDevice = Constant.VibrationDevice.Liberator;
            AppReg.BluetoothAddress = "00:11:22:33:44:03";
            AppReg.SensorSettlingTime = 0;
            AppReg.SpectrumAverages = 1;
            OpenPoint("VIB-DE");
            Assert.Equal("Liberator: Could not read the sample rate.", CollectAlert());
            Android.HostProfile.DevicePorts["00:11:22:33:44:03"] = 1;
            Assert.Equal("Liberator: The Bluetooth socket is not connected.", CollectAlert());
            Android.HostProfile.HasBluetooth = false;
            try { Assert.Equal("Liberator: No Bluetooth adapter was found.", CollectAlert()); }
            finally { Android.HostProfile.HasBluetooth = true; }
            // A reading cancelled while the sensor settles ends as a failure
            Play("00:11:22:33:44:03", Liberator);
            // Ten seconds of settling leaves time to see the Sensor text and cancel through
            // IBluetoothServer.Exit.
            AppReg.SensorSettlingTime = 10;
            OpenPoint("VIB-DE");
            TestApp.Screen.Tap("button: Collect");
            Assert.True(MainLoop.RunUntil(() => TestApp.Show().Contains("Sensor"), 10000));
            Xamarin.Forms.DependencyService.Get<IBluetoothServer>().Exit();
            Assert.True(MainLoop.RunUntil(() => TestApp.Screen.Dialog is Xamarin.Forms.Internals.AlertArguments oAlert && oAlert.Title == "Liberator", 5000));
            TestApp.Screen.Answer("OK");
            Assert.True(MainLoop.RunUntil(() => !TestApp.Show().Contains("[disabled]"), 5000));
        }
    }
}
