/*
 * Holds the app's fixed values: input limits, a database file name, product and message strings,
 * icon file names, Guid identifiers grouped by setting, packet sizes and chart geometry. Nothing
 * here changes at run time. The Guid groups are compared against setting values elsewhere; for
 * example, MCNotifierInfoBarcodeReading.IsAcceptedScan checks the configured soft button scanner
 * type against Camera and Wedge. Two groups reuse Guids from Model.ResG rather than parsing their
 * own.
 */
namespace TeltaNor
{
    /// <summary>
    /// Static, so never instantiated. Const members are copied into every assembly that uses them
    /// at compile time, while static readonly members are read at run time, so only the latter pick
    /// up a change without rebuilding the callers.
    /// </summary>
    public static class Constant
    {
        #region Keypad
        /// <summary>For spectrum average count input</summary>
        public const int MaxSpectrumAverages = 5;

        /// <summary>For sensor settling time input</summary>
        public const int MaxSensorSettlingTime = 10;

        /// <summary>For numeric document freeform input</summary>
        public const int MaxDocDigits = 10;

        #endregion
        #region Database

        /// <summary>
        /// A bare file name with no folder part, so any directory has to be added by the code that
        /// uses it; the property returns the same literal on every read.
        /// </summary>
        public static string ImtDbFilename { get { return "Route.db3"; } }

        #endregion
        #region Product identifier

        /// <summary>
        /// The whole name as one string; the three parts below hold the same text split up.
        /// </summary>
        public static readonly string ProductName = "InspectMT";

        /// <summary>
        /// Part1 followed by Part2 gives exactly the text of ProductName, so changing the name
        /// means changing both places.
        /// </summary>
        public static readonly string ProductName_Part1 = "Inspect";
        public static readonly string ProductName_Part2 = "MT";
        /// <summary>
        /// Starts with a space, so it can be appended straight after Part2 without adding a
        /// separator.
        /// </summary>
        public static readonly string ProductName_Part3 = " 1.3";

        #endregion
        #region UI

        /// <summary>Username when using demo database</summary>
        public static readonly string DemoModeUserName = "Demo User";

        /// <summary>Fragment of a label representing device properties and app settings useful for diagnostics</summary>
        public static readonly string Label_DeviceAppSettings = "Device App Settings";
        // Not intended for localization

        /// <summary>Message indicating storage permission is required by the operating system</summary>
        public static readonly string Msg_StoragePermissionRequired = "Storage permission is required, please grant it in your device settings for this app.";

        /// <summary>
        /// Fixed English text, not looked up from the localized resources used elsewhere, so it
        /// reads the same under every language setting.
        /// </summary>
        public static readonly string Msg_CantRunWithoutKey = "The app cannot continue without a product key.";
        /// <summary>
        /// Fixed English failure text for demo route creation, likewise not localized.
        /// </summary>
        public static readonly string Fail_CreateDemoRoute = "Failed to create demo route.";

        /// <summary>
        /// Icon image file names are given without a path; each has to match the name of an image
        /// asset shipped with the app, or the icon will not load.
        /// </summary>
        public static readonly string IconBtnCancel = "ic_close_black.png";
        public static readonly string IconBtnOkay = "ic_done_black.png";
        public static readonly string IconBtnDelete = "ic_outline_delete_white.png";
        #endregion
        #region Stored procedure metadata

        /// <summary>
        /// Sign-in method identifiers. Each Guid is parsed once, when the class is first used, and
        /// Guid comparison ignores the letter case of the literal text.
        /// </summary>
        public static class SigninMethod
        {
            /// <summary>Selection Only</summary>
            public static readonly System.Guid SelectionOnly = System.Guid.Parse("{d295945a-0d38-4670-9262-c4c92bd5f184}");

            /// <summary>Scan Only</summary>
            public static readonly System.Guid ScanOnly = System.Guid.Parse("{d82d8f8c-2f50-4fca-8e7e-a8b6e1a6922b}");

            /// <summary>Scan or Selection</summary>
            public static readonly System.Guid ScanOrSelection = System.Guid.Parse("{084552ec-501c-483f-a872-b664bbf5688f}");
        }

        /// <summary>
        /// Frequency unit identifiers are copied from Model.ResG, so comparisons against them match
        /// the values that type defines. They are read when this class initializes.
        /// </summary>
        public static class FreqUnits
        {
            /// <summary>CPM</summary>
            public static readonly System.Guid CPM = Model.ResG.VIBFREQUENCYTYPE_CPM;

            /// <summary>Hz</summary>
            public static readonly System.Guid Hz = Model.ResG.VIBFREQUENCYTYPE_Hz;
        }

        /// <summary>
        /// Language identifiers are taken from Model.ResG in the same way, so adding a language
        /// here needs a matching value there.
        /// </summary>
        public static class Lang
        {
            /// <summary>The Chinese language</summary>
            public static readonly System.Guid Chinese = Model.ResG.LANG_Chinese;

            /// <summary>The English language</summary>
            public static readonly System.Guid English = Model.ResG.LANG_English;

            /// <summary>French (fran&#231;ais Canada)</summary>
            public static readonly System.Guid French = Model.ResG.LANG_FrenchFranaisCanada;

            /// <summary>Korean</summary>
            public static readonly System.Guid Korean = Model.ResG.LANG_Korean;
            
            /// <summary>Polish (polski)</summary>
            public static readonly System.Guid Polish = Model.ResG.LANG_PolishPolski;

            /// <summary>Russian</summary>
            public static readonly System.Guid Russian = Model.ResG.LANG_Russian;

            /// <summary>Spanish (espa&#241;ol)</summary>
            public static readonly System.Guid Spanish = Model.ResG.LANG_SpanishEspaol;
        }

        /// <summary>
        /// Y-axis scale choices. A Guid cannot be a C# const, which is why this group and every
        /// other Guid group are static readonly fields.
        /// </summary>
        public static class YAxisScale
        {
            /// <summary>Linear</summary>
            public static readonly System.Guid Linear = System.Guid.Parse("{E89EB65F-4C6E-466A-95AA-EAD973D10135}");

            /// <summary>Logarithmic (V-RMS)</summary>
            public static readonly System.Guid Logarithmic = System.Guid.Parse("{12297C5D-D82D-43D6-A928-B09306F21195}");
        }

        /// <summary>
        /// Seven line width identifiers are ordered from thinnest to thickest only by their
        /// declaration. The Guid values carry no order, so code cannot compare them to find a
        /// thicker width.
        /// </summary>
        public static class LineWidth
        {
            /// <summary>Extremely Thin</summary>
            public static readonly System.Guid ExtraThin = System.Guid.Parse("{02CD2B9E-F566-4C20-853E-65FACC0449D1}");

            /// <summary>Thin</summary>
            public static readonly System.Guid Thin = System.Guid.Parse("{5B058E0F-AB57-472D-8AE7-477D7EDCD377}");

            /// <summary>Slightly thin</summary>
            public static readonly System.Guid MediumThin = System.Guid.Parse("{140D635F-190D-47CB-916A-F2AD943206EE}");

            /// <summary>Medium</summary>
            public static readonly System.Guid Medium = System.Guid.Parse("{B31AB431-63AF-4662-B3F6-77D733066378}");

            /// <summary>Slightly thick</summary>
            public static readonly System.Guid MediumThick = System.Guid.Parse("{D9C4D493-3542-4379-9515-E2A2A7AE222A}");

            /// <summary>Thick</summary>
            public static readonly System.Guid Thick = System.Guid.Parse("{A269173C-52E0-46A4-A7C2-CD328F73CAFE}");

            /// <summary>Extremely Thick</summary>
            public static readonly System.Guid ExtraThick = System.Guid.Parse("{4F533657-E3A5-436D-8108-50C544F58727}");
        }

        /// <summary>
        /// Device model identifiers, including an Unspecified entry; each field's summary carries
        /// its human-readable model name.
        /// </summary>
        public static class DeviceModel
        {
            /// <summary>Unspecified</summary>
            public static readonly System.Guid Unspecified = System.Guid.Parse("{A1569966-47B6-47B6-AC22-A733EDE07B0B}");

            /// <summary>Honeywell CN51</summary>
            public static readonly System.Guid Honeywell_CN51 = System.Guid.Parse("{521D227B-2A24-47A0-A88E-B81EC6D39045}");

            /// <summary>Honeywell Dolphin CN75e</summary>
            public static readonly System.Guid Honeywell_Dolphin_CN75e = System.Guid.Parse("{F970B2D2-BEAA-46A7-B2FA-A88B24537CDC}");

            /// <summary>Honeywell Dolphin CN80</summary>
            public static readonly System.Guid Honeywell_Dolphin_CN80 = System.Guid.Parse("{E04818AE-AD8C-4024-8D92-DAA7F3F811A7}");

            /// <summary>Honeywell Dolphin CT50</summary>
            public static readonly System.Guid Honeywell_Dolphin_CT50 = System.Guid.Parse("{6372449B-9040-4A13-B161-696991FD9D58}");

            /// <summary>Honeywell Dolphin CT60</summary>
            public static readonly System.Guid Honeywell_Dolphin_CT60 = System.Guid.Parse("{9872688C-766E-46CD-8541-DC01F0FBC54C}");

            /// <summary>Honeywell CN75e</summary>
            public static readonly System.Guid Honeywell_CN75e = System.Guid.Parse("{02F2C9CE-682E-4303-BAE8-CE0F0F854D62}");

            /// <summary>Honeywell CN75WAN</summary>
            public static readonly System.Guid Honeywell_CN75WAN = System.Guid.Parse("{86674B6E-022B-49A7-BBC5-03AB3DFC2C4E}");

            /// <summary>i-safe Mobile IS520_1</summary>
            public static readonly System.Guid i_safe_Mobile_IS520_1 = System.Guid.Parse("{0EAD44C4-EAB8-4D26-AAEA-5CDD973868F0}");

            /// <summary>i-Safe Mobile IS910.1 (Zone 1/21)</summary>
            public static readonly System.Guid i_Safe_Mobile_IS910_1_Zone_1_21 = System.Guid.Parse("{6500F047-6286-470E-972C-3041603A9697}");

            /// <summary>Bravitor XT2</summary>
            public static readonly System.Guid Bravitor_XT2 = System.Guid.Parse("{B10EB43E-DE54-4451-93CC-60BD3DF1AEF6}");

            /// <summary>Samsung A5</summary>
            public static readonly System.Guid Samsung_A5 = System.Guid.Parse("{509A9D83-FE7A-4EDC-890D-EAA0BBAAF381}");

            /// <summary>Zebra MC67NA</summary>
            public static readonly System.Guid Zebra_MC67NA = System.Guid.Parse("{C5EEE008-85DB-4638-9C7B-547B0E9FB56C}");

            /// <summary>Zebra TC51</summary>
            public static readonly System.Guid Zebra_TC51 = System.Guid.Parse("{74F4664A-0C78-47EF-89A9-88B0C4B0A53A}");
        }

        /// <summary>
        /// Stored image size choices from Small up to Full. As in the other groups, each value is
        /// matched by Guid equality, not by its declaration position.
        /// </summary>
        public static class StoredImageSize
        {
            /// <summary>Small</summary>
            public static readonly System.Guid Small = System.Guid.Parse("{24AA296F-84A4-40EF-9277-B6DD199526E3}");

            /// <summary>Medium</summary>
            public static readonly System.Guid Medium = System.Guid.Parse("{09F423AA-370A-4D76-BC25-139704926512}");

            /// <summary>Large</summary>
            public static readonly System.Guid Large = System.Guid.Parse("{945EB168-7348-4868-9D87-AA22D1E24863}");

            /// <summary>Full</summary>
            public static readonly System.Guid Full = System.Guid.Parse("{7FE29D27-2731-458B-A04F-05D2A6F43359}");
        }

        /// <summary>
        /// Temperature device identifiers. None is a Guid of its own, not Guid.Empty, so a check
        /// for no device has to compare against None.
        /// </summary>
        public static class TemperatureDevice
        {
            /// <summary>None</summary>
            public static readonly System.Guid None = System.Guid.Parse("{127137B2-023E-4BE5-8B15-7D355FE313C5}");

            /// <summary>Raytek MX-4BT</summary>
            public static readonly System.Guid Raytek_MX_4BT = System.Guid.Parse("{08BDE1AF-4E15-42EB-AE16-E11134E9BE2C}");

            /// <summary>TPI 377BT</summary>
            public static readonly System.Guid TPI_377BT = System.Guid.Parse("{C2ACAA6D-B87F-4293-AAC7-0A72C2DE4F4B}");
        }

        /// <summary>
        /// Vibration device identifiers; this group also has its own None value rather than
        /// Guid.Empty.
        /// </summary>
        public static class VibrationDevice
        {
            /// <summary>None</summary>
            public static readonly System.Guid None = System.Guid.Parse("{A5FEBD91-EEB1-40A4-B1AB-2C6B9E0652B2}");

            /// <summary>Liberator</summary>
            public static readonly System.Guid Liberator = System.Guid.Parse("{4C555177-7900-4575-8B71-7D0E158E4C64}");
        }

        /// <summary>
        /// Soft button scanner types. MCNotifierInfoBarcodeReading.IsAcceptedScan accepts camera
        /// scans only when the configured type equals Camera, and software button scans only when
        /// it equals Wedge; with None or NFC configured, both kinds are rejected.
        /// </summary>
        public static class SoftButtonScannerType
        {
            /// <summary>None</summary>
            public static readonly System.Guid None = System.Guid.Parse("{8B8BF2C2-19B1-49BE-8412-F6C6DE67D98B}");

            /// <summary>Camera</summary>
            public static readonly System.Guid Camera = System.Guid.Parse("{A149E442-5D28-4AAC-B4AE-07E2B9AADA20}");

            /// <summary>NFC</summary>
            public static readonly System.Guid NFC = System.Guid.Parse("{3ADA2F04-690F-437C-8C76-68F1253D3767}");

            /// <summary>Wedge</summary>
            public static readonly System.Guid Wedge = System.Guid.Parse("{84580523-4827-41cc-a341-4183c23bc5d7}");
        }

        /// <summary>
        /// Two choices for positioning after a scan, which differ only in whether points that are
        /// already done are considered.
        /// </summary>
        public static class PositionAfterScan
        {
            /// <summary>First point - always</summary>
            public static readonly System.Guid FirstPoint = System.Guid.Parse("{e4deb60c-1a4b-4d9d-b846-3a576b53baf3}");

            /// <summary>First point - when not done</summary>
            public static readonly System.Guid FirstPointNotDone = System.Guid.Parse("{43f4ccbc-d38f-4bd1-9f09-cc12680dd824}");
        }

        /// <summary>
        /// Two choices for which points navigation covers after a scan.
        /// </summary>
        public static class NavigationAfterScan
        {
            /// <summary>Points under target</summary>
            public static readonly System.Guid PointsUnderTarget = System.Guid.Parse("{0dfd1130-3426-4e82-a1bb-532ff8978fed}");

            /// <summary>All points</summary>
            public static readonly System.Guid AllPoints = System.Guid.Parse("{fb22578b-06b2-410c-a903-86ab31b33db4}");
        }

        public static class ThermImageLocation
        {
            /// <summary>Wifi card</summary>
            public static readonly System.Guid WifiCard = System.Guid.Parse("{35d72a16-6686-4849-9330-887bd4ccb9dc}");

            /// <summary>Default gallery</summary>
            public static readonly System.Guid Gallery = System.Guid.Parse("{9f6f49ab-2814-4384-b1e3-e6d58f5b8b75}");
        }

        /// <summary>
        /// Document type identifiers; a document is either a thermal image or falls under Other.
        /// </summary>
        public static class DocType
        {
            /// <summary>Thermal image</summary>
            public static readonly System.Guid ThermImage = System.Guid.Parse("{30b4b31c-935d-4b36-b655-de981a4eb49a}");

            /// <summary>Other</summary>
            public static readonly System.Guid Other = System.Guid.Parse("{978178a3-7f96-4ced-a311-e5a274c30d28}");
        }

        public static class DocThermSource
        {
            /// <summary>Fluke</summary>
            public static readonly System.Guid Fluke = System.Guid.Parse("{22283c79-645a-4994-a70a-d764e61e7c5a}");

            /// <summary>Flir</summary>
            public static readonly System.Guid Flir = System.Guid.Parse("{85f97618-2cb2-4888-bdfb-6886657d4a29}");
        }

        /// <summary>
        /// Numeric is the format whose freeform entry is bounded by MaxDocDigits in the Keypad
        /// region.
        /// </summary>
        public static class DocFormat
        {
            /// <summary>Numeric</summary>
            public static readonly System.Guid Numeric = System.Guid.Parse("{19aa89d4-ab5a-4903-9276-f9747f91005a}");

            /// <summary>Text</summary>
            public static readonly System.Guid Text = System.Guid.Parse("{ef97e312-6a7d-47f2-ae10-48bd938e59ee}");
        }

        /// <summary>
        /// Web service status identifiers, compared by Guid equality like the other groups.
        /// </summary>
        public static class WebService
        {
            /// <summary>Setup Required</summary>
            public static readonly System.Guid SetupRequired = System.Guid.Parse("{15a73097-7f0a-4c9e-9be4-b979d656f33d}");

            /// <summary>Tap to Change</summary>
            public static readonly System.Guid TapToChange = System.Guid.Parse("{cd4dc520-f820-4f17-af0e-c41677837d51}");
        }

        /// <summary>
        /// Plain int constants rather than Guids, so they are used as numbers and not as
        /// identifiers. Each size is double the previous one: 12, 24, 48, 96.
        /// </summary>
        public static class BluetoothPacketSize
        {
            /// <summary>
            /// Being const, these values are compiled into any code that reads them.
            /// </summary>
            public const int Size12 = 12;
            public const int Size24 = 24;
            public const int Size48 = 48;
            public const int Size96 = 96;
        }

        #endregion
        #region Views
        /// <summary>Collection of constants related to graphical views</summary>
        public static class Chart
        {
            /// <summary>
            /// Base cursor size for charts; TapAreaSize below is derived from it.
            /// </summary>
            public const double CursorSize = 40.0;
            /// <summary>
            /// Half of CursorSize: 40.0 / 2 = 20.0. It is evaluated at compile time, so changing
            /// CursorSize changes this value after a rebuild.
            /// </summary>
            public const double TapAreaSize = CursorSize / 2;
            /// <summary>
            /// A const double, compiled into callers like the other chart values.
            /// </summary>
            public const double ZoomMinPercentDiff = 0.05;
            /// <summary>
            /// Below 1.0, so multiplying by it once gives 80 percent of the value, and applying it
            /// twice gives 0.64.
            /// </summary>
            public const double ZoomChangeFactor = 0.8;
        }
        #endregion
    }
}
