using System;

using Xamarin.Essentials;
using Xamarin.Forms;

using static TeltaNor.Constant;

namespace TeltaNor
{
	/// <summary>
	/// Static class that defines the <b>default</b> settings of the application.
	/// </summary>
	public static class Default
	{
		/// <summary>
		/// true if PCB's transient data may not be detected if a route is
		/// initiated without having an operating state selected.  This is used
		/// by iTracker not TeltaNor.  This key is obsolete: the OperatingState
		/// field in the ROUTE_WORK table now determines PCB's to be allowed on
		/// the route.
		/// </summary>
		public static readonly Boolean OperatingStateRequired = false;

		/// <summary>
		/// Frequency units to use.  The mXparser library is setup with a
		/// constant RadiansOrDegrees value that is locked to radians (these
		/// units are <b>far</b> more efficient with trig functions).
		/// </summary>
		public static readonly Guid FrequencyUnits = FreqUnits.CPM;

		/// <summary>
		/// The language in which to display ExpressMaint Mobile scanner user interfaces.
		/// </summary>
		public static readonly Guid Language = Lang.English;

		/// <summary>
		/// true to require an equipment/point code to be scanned before a
		/// measuring device or PCB can be entered when defining readings.
		/// If a soft button scanner is available and is allowed by
		/// SoftButtonScannerType, then that will appear and will not involve an
		/// algorithm.
		/// </summary>
		public static readonly Boolean ScanRequired = false;

		/// <summary>
		/// After a scan is completed the reading UI positions itself at one of
		/// the reading type fields (Data, Comment).  In order to make the scan
		/// process as cyclical as possible, comment might seem the best choice
		/// but whatever choice is made, it is probably best if the tab order of
		/// the readings UI is set to match.
		/// </summary>
		public static readonly Guid PositionAfterScan = Constant.PositionAfterScan.FirstPoint;

		/// <summary>
		/// After a scan of a fixed-frequency machine train, go to the first
		/// frequency's Data for the first machine train, or skip over the other
		/// machine trains and just scan in the main working area of the UI, or
		/// go to the first frequency's Data in the other machine trains.  The
		/// SetLocationAfterScan algorithm contains comments that show how to
		/// customize this behavior.
		/// </summary>
		public static readonly Guid NavigationAfterScan
			= Constant.NavigationAfterScan.PointsUnderTarget;

		/// <summary>
		/// Where should captured Photos and Thermal Images be read from or
		/// stored (internally, the device's /Pictures folder, or in the associated
		/// Android Music app's Gallery?  iPad's do not support this option, and it
		/// has no effect on Windows Phones.
		/// </summary>
		public static readonly Guid ThermImageLocation = Constant.ThermImageLocation.Gallery;

		/// <summary>
		/// Address of the FlashAir Wi-Fi SD card the thermal images are read from.
		/// </summary>
		public static readonly String WifiCameraUrl = "http://192.168.0.1/";

		/// <summary>
		/// true to import all user-defined forms that can be programmatically
		/// filled in for <b>all</b> rows of the selected route.  Any forms needing
		/// additional attention can be done on the fly, but not automatically.
		/// </summary>
		public static readonly Boolean AutofillUserDefinedForms = true;

		/// <summary>
		/// Display a message informing the user when the reading user interface
		/// jumps out of the same level of hierarchy due to completing that
		/// level's work scope.
		/// </summary>
		public static readonly Boolean ShowBoundaryMessages = true;

		/// <summary>
		/// The default preference of users to display or hide collection
		/// instructions is true to display.
		/// </summary>
		public static readonly Boolean DisplayInstructions = true;

		/// <summary>
		/// The default preference of users to display or hide the first page image,
		/// in collection instructions.
		/// </summary>
		public static readonly Boolean DisplayImage = true;

		/// <summary>
		/// The default preference of users to display or hide the alert, in
		/// collection instructions.
		/// </summary>
		public static readonly Boolean DisplayAlert = true;

		/// <summary>
		/// Indicates whether to require entry into the PCB's notes field when
		/// selecting a skip reason.  Default is NO (false).
		/// </summary>
		public static readonly Boolean SkippedPointNoteRequired = false;

		/// <summary>
		/// The default file location where saved ExpressMaintMobile readings are
		/// delivered.
		/// </summary>
		public static readonly Guid DocType = Constant.DocType.ThermImage;

		/// <summary>
		/// The default thermal source of ExpressMaintMobile readings.
		/// </summary>
		public static readonly Guid DocThermSource = Constant.DocThermSource.Fluke;

		/// <summary>
		/// The format of the default readings if a scanner doesn't specify
		/// otherwise.  The use of an Alphabetic format is discouraged if these
		/// files are destined for analysis hardware, but Alphabetic might be ok if
		/// they are being emailed.
		/// </summary>
		public static readonly Guid DocFormat = Constant.DocFormat.Numeric;

		/// <summary>
		/// The prefix to use for readings files.
		/// </summary>
		public static readonly String DocPrefix = "IR";

		/// <summary>
		/// The number of digits to use for ExpressMaintMobile reading file names.
		/// </summary>
		public static readonly Int32 DocDigits = 6;

		/// <summary>
		/// The suffix of ExpressMaintMobile reading file names.
		/// </summary>
		public static readonly String DocSuffix = String.Empty;

		/// <summary>
		/// The file extension of ExpressMaintMobile reading file names.
		/// </summary>
		public static readonly String DocExtension = "IS2";

		/// <summary>
		/// How to store thermal images on the device.
		/// </summary>
		public static readonly Guid StoredImageSize = Constant.StoredImageSize.Small;

		/// <summary>
		/// Interface for any temperature readings to be supplied by the mobile device.
		/// </summary>
		public static readonly Guid TemperatureDevice = Constant.TemperatureDevice.None;

		/// <summary>
		/// Interface for any vibration/frequency/spectrum readings to be supplied by
		/// the mobile device.
		/// </summary>
		public static readonly Guid VibrationDevice = Constant.VibrationDevice.None;

		/// <summary>
		/// The default for Spectrum Averages = 3.
		/// </summary>
		public static readonly Int32 SpectrumAverages = 3;

		/// <summary>
		/// The default for Sensor Sensitivity = 100.
		/// </summary>
		public static readonly Int32 SensorSensitivity = 100;

		/// <summary>
		/// The default for Sensor Settling Time = 5.
		/// </summary>
		public static readonly Int32 SensorSettlingTime = 5;

		/// <summary>
		/// The default Bluetooth address is set to all zeroes.
		/// </summary>
		public static readonly String BluetoothAddress = "00:00:00:00:00:00";

		/// <summary>
		/// Bluetooth devices that take a AC/DC input can trigger power from
		/// the appropriate ICP source.
		/// </summary>
		public static readonly Boolean UseICPPower = true;

		/// <summary>
		/// If a publish-subscribe approach is not working well with
		/// Bluetooth LE devices, then setting this to zero turns off any
		/// packetizing of returned data within UIs that support it (Readings
		/// only?)  The original purpose is to trade off update rate against
		/// on-screen responsiveness.
		/// </summary>
		public static readonly Int32 BluetoothPacketSize = 48;

		/// <summary>
		/// Whether to display or hide the scan button, but regardless of
		/// whether NFC is present, the RFID tag string can still be keyed in
		/// manually.
		/// </summary>
		public static readonly Boolean EnableDeviceScanButton = true;

		/// <summary>
		/// If a scan button is the only means of scanning and it is hidden, this
		/// key enables the NFC/RFID interface The default is to require the
		/// scan button to be configured.
		/// </summary>
		public static readonly Boolean EnableNfcRfid = true;

		/// <summary>
		/// Device-supplied scanner types for to be offered to the user, the
		/// choices being camera, RFID, NFC, or combo.
		/// </summary>
		public static readonly Guid SoftButtonScannerType = Constant.SoftButtonScannerType.Camera;

		/// <summary>
		/// If passwords are turned on in ExpressMaint then by default the user
		/// will be forced to enter a Password to sign in (even when alias is
		/// present).
		/// </summary>
		public static readonly Boolean PinRequired = false;

		/// <summary>
		/// The means by which a technician becomes the 'signed in'
		/// technician in the reading user interface. The default allows a map
		/// of an alias to a technician's display name to be looked up using
		/// the solo MOBILE_USERS.KeyID field.  This only matches what is in
		/// the main MOBILE_USERS field because volleying a multivalued
		/// encoded field down to a device for look ups is impractical.
		/// </summary>
		public static readonly Guid SigninMethod = Constant.SigninMethod.SelectionOnly;

		/// <summary>
		/// The SQL Server query timeout.
		/// </summary>
		public static readonly Int32 SqlServerQueryTimeout = 30;

		/// <summary>
		/// Maximum chunk size to send to the remote web service during a web upload.
		/// </summary>
		public static readonly Int32 UploadMaximumChunkSize = 1024;

		/// <summary>
		/// Whether to upload a file to a remote web service synchronously or asynchronously.
		/// </summary>
		public static readonly Boolean UploadFileAsynchronously = true;

		/// <summary>
		/// Maximum chunk size to download from the remote web service if the web method is 
		/// also 'chunked'.  The method that currently needs it does NOT use chunking.
		/// </summary>
		public static readonly Int32 DownloadMaximumChunkSize = 1024;

		/// <summary>
		/// Whether to download a file from a remote web service synchronously or asynchronously.
		/// </summary>
		public static readonly Boolean DownloadFileAsynchronously = true;

		/// <summary>
		/// Whether to override the network timeout value -- timeout extended for slow links, 
		/// or reduced for quick things that should expire fast 
		/// (like web upload server version number check).
		/// </summary>
		public static readonly Int32 WebClientTimeout = -1;

		/// <summary>
		/// Where the mobile devices transmit service requests.  The ExpressMaint web service must 
		/// be pre-installed at the location before this setting can accept the default setting of 
		/// SetupRequired.  This feature has now been moved to a separate field where strings can be 
		/// longer than 256 chars.
		/// </summary>
		public static readonly Guid WebService = Constant.WebService.SetupRequired;

		/// <summary>
		/// The Web service method that will be invoked at startup and that will
		/// return a list of user names.  Must be less than 256 characters.
		/// STRING NOT USED IN THIS VERSION - all cfg values transferred to MobileApp local database instead.
		/// </summary>
		public static readonly String ManageMobileUsers = String.Empty;

		/// <summary>
		/// Prepends alias to the description of the person collecting data
		/// (backward compatibility with mobile devices that do not reference
		/// the MOBILE_USERS table).
		/// </summary>
		public static readonly Boolean UseAliasInCollectedBy = true;

		/// <summary>
		/// The maximum log file size in kilobytes.  When reached, older files get discarded.
		/// </summary>
		public static readonly Int32 MaximumLogFileSize = 120;

		/// <summary>
		/// Whether and when to use the log file.
		/// </summary>
		public static readonly Boolean Trace = false;

		/// <summary>
		/// Name of file executable used to view log files, available if a recent
		/// and compatible mobile app has been stored to device storage.
		/// </summary>
		public static readonly String LogViewer = String.Empty;

		/// <summary>
		/// Name of file executable used to view the documentation, deprecated.
		/// </summary>
		public static readonly String About = String.Empty;

		/// <summary>
		/// Product key identification number factory-assigned key that uniquely allows 
		/// identification of this mobile app during common tasks (like sending a 
		/// support request).  Typically corresponds to the Windows serial 
		/// number used by ExpressMaintStation, ExpressMaintMobile, TeltaNor,
		/// and ManageLife.
		/// </summary>
		public static readonly String ProductKey = String.Empty;

		/// <summary>
		/// iTracker/ExpressMaintMobile/ManageLife database name of the MapInfo service's DB
		/// connection, if null then the mobile user cannot sync.
		/// </summary>
		public static readonly String DatabaseName = String.Empty;

		/// <summary>
		/// Rarely needed when the mobile device and server are connected on
		/// the same network, but if sync is over HTTP this is a network,
		/// visible IP address web address of the SQL Server or the
		/// NT4-compatible SQL Server Alias.  The ExpressMaint web service
		/// must be pre-installed at the location before this setting can
		/// accept the default setting of SetupRequired.  This version
		/// increments any host addition to 40 alpha-numeric or period chars.
		/// An initial 'http://' will be prepended it if present.
		/// </summary>
		public static readonly String WebServiceUrl = "http://localhost/BRALEFENDataService/BRALEFENDataService.asmx";

		/// <summary>
		/// Login identifier that only has network UIDs if mobile devices are
		/// only used on-premesie.  The js6 version of this settings required an
		/// ExpressMaint SQL UID; the c# version allows either SQL or WinNT
		/// UIDs.  The user's name is turned into uppercase and generic error
		/// messages are displayed if the UID is not someone that SQL Server
		/// recognizes as having previously logged onto the database.
		/// </summary>
		static public readonly String WebServiceLogin = String.Empty;

		/// <summary>
		/// Password identifier that only has network passwords if mobile devices are
		/// only used on-premesie.  This setting corresponds to js6's UserPassword field,
		/// but the c# UID can be a WinNT 2000 AD identifier instead of the SQL Server UID.
		/// </summary>
		public static readonly String WebServicePassword = String.Empty;

		/// <summary>
		/// Whether the login dialog button is set to remember signins.
		/// </summary>
		public static readonly Boolean RememberLogin = true;

		/// <summary>
		/// Domain identifier typically used for web service inhouse remote usage
		/// where none of the mobile devices are going to be taken offsite.
		/// </summary>
		public static readonly String WebServiceDomain = String.Empty;

		/// <summary>
		/// Use whatever WinNT credentials have already been assigned to the device
		/// for SQL Server authentication.
		/// </summary>
		public static readonly Boolean UseWindowsCredentials = false;

		/// <summary>
		/// Whether the Y-axis of the Trend chart is linear or log.
		/// </summary>
		public static readonly Guid Trend_YAxisScale = YAxisScale.Linear;

		/// <summary>
		/// The color of the trend graph line.
		/// </summary>
		public static readonly Color Trend_LineColor = Color.Blue;

		/// <summary>
		/// Thickness of the trend graph line.
		/// </summary>
		public static readonly Guid Trend_LineWidth = LineWidth.Thick;

		/// <summary>
		/// The color of the trend graph cursor.
		/// </summary>
		public static readonly Color Trend_CursorColor = Color.Red;

		/// <summary>
		/// The setting to match the Fft_YAxisScale offered by iTracker. 
		/// </summary>
		static public readonly Guid Fft_YAxisScale = YAxisScale.Linear;

		/// <summary>
		/// The setting to match the Fft_LineColor offered by iTracker.
		/// </summary>
		public static readonly Color Fft_LineColor = Color.Blue;

		/// <summary>
		/// Thickness of the fft graph line.
		/// </summary>
		public static readonly Guid Fft_LineWidth = LineWidth.Thin;

		/// <summary>
		/// The color of the fft graph cursor.
		/// </summary>
		public static readonly Color Fft_CursorColor = Color.Red;

		/// <summary>
		/// The setting to match the Twf_YAxisScale offered by iTracker. 
		/// </summary>
		public static readonly Guid Twf_YAxisScale = YAxisScale.Linear;

		/// <summary>
		/// The setting to match the Twf_LineColor offered by iTracker.
		/// </summary>
		public static readonly Color Twf_LineColor = Color.Blue;

		/// <summary>
		/// Thickness of the twf graph line.
		/// </summary>
		public static readonly Guid Twf_LineWidth = LineWidth.Thin;

		/// <summary>
		/// The color of the twf graph cursor.
		/// </summary>
		public static readonly Color Twf_CursorColor = Color.Red;

		/// <summary>
		/// Entire collection route opened so that readings can be made while out of network range.
		/// The outgoing value indicates the setting value, whereas the incoming value indicates
		/// whether one or more rows was downloaded (1 row => programming route found).
		/// </summary>
		public static readonly Boolean DownloadEmptyRoute = false;

		/// <summary>
		/// The job function of the user currently logged in (UUID-encoded).
		/// </summary>
		public static readonly Guid DownloadRoute_Responsibility = Guid.Empty;

		/// <summary>
		/// If a technician has custom routes, this identifies them (UUID).
		/// </summary>
		public static readonly Guid DownloadRoute_RouteGroup = Guid.Empty;

		/// <summary>
		/// The resolution of the period value of PERIODIC_WORK.  The mobile app 
		/// has its own version that's separate from dt's administrative GenPeriodFixed 
		/// setting.
		/// </summary>
		public static readonly Guid GenPeriodFixed = Guid.Empty;

		/// <summary>
		/// iTracker and ExpressMaint allow only one work table per route, whereas 
		/// ManageLife allows any number of them.  In order to make the ManageLife 
		/// source code trees compatible with ExpressMaintMobile, the static initial value 
		/// of this setting is always true here.
		/// </summary>
		static public readonly Boolean GenerateWork = true;

		/// <summary>
		/// The desired prefix to prepend to the sign on name when
		/// WorkOrderHeader.CollectedBy is updated.
		/// </summary>
		public static readonly String ReadingUserIDPrefix = String.Empty;

		/// <summary>
		/// The desired suffix to append to the sign on name when
		/// WorkOrderHeader.CollectedBy is updated.
		/// </summary>
		public static readonly String ReadingUserIDSuffix = String.Empty;

		/// <summary>
		/// The absolute path of the download route folder (relative to the TeltaNor
		/// folder in Android's storage).  Writeable.
		/// </summary>
		public static readonly String RouteFolder = String.Empty;

		/// <summary>
		/// Choices include None, and the Enum order used in Android's RouteHierPage.java.
		/// </summary>
		public static readonly Int32 RouteHierPageFilterOption = 4;

		/// <summary>
		/// Holds the sort field of the current hierarchy page, if any.
		/// </summary>
		public static readonly String RouteHierPageSearch = String.Empty;

		/// <summary>
		/// Holds what was selected to filter the current hierarchy page.
		/// <param name="POINT">0 </param>
		/// <param name="TASK">1 </param>
		/// <param name="LOCATION">2 </param>
		/// <param name="EQUIPMENT">3 </param>
		/// <param name="ASSET">4 </param>
		/// <param name="DEPARTMENT">5 </param>
		/// </summary>
		public static readonly Int32 RouteHierPageSearchTarget = 2;

		/// <summary>
		/// Holds the sort field of the current hierarchy page, if any.
		/// </summary>
		public static readonly String RouteListPageSearch = String.Empty;

		/// <summary>
		/// Chosen sort order (NONE).  Mobile device UI uses
		/// this persisted value, but the index itself is non-persisted:
		/// <param name="NONE">0 </param>
		/// <param name="LOCATION">1 </param>
		/// <param name="DUE_STATUS">2 </param>
		/// <param name="NEXT_CREATE">3 </param>
		/// <param name="NEXT_DUE">4 </param>
		/// <param name="CREATE_DATE">5 </param>
		/// <param name="DUE_DATE">6 </param>
		/// <param name="MISSED_DATE">7 </param>
		/// <param name="COLLECTED_DATE">8 </param>
		/// </summary>
		public static readonly Int32 RouteListPageSortOption = 0;

		/// <summary>
		/// Whether ManageLife should allow the operator to bypass the skip-reason and
		/// due-status machinery entirely.  Defaults to true in the mobile app from here.
		/// </summary>
		static public readonly Boolean UpdateDueStatuses = true;

		/// <summary>
		/// The percent image quality after compressing a captured camera photo.
		/// </summary>
		public static readonly Int32 PhotoCompression = 82;

		/// <summary>
		/// The users supplied by the server.
		/// </summary>
		public static readonly String MobileUsers = String.Empty;

		/// <summary>
		/// The alias, names, keyid, and the password assigned to ExpressMaint mobile users.
		/// </summary>
		public static readonly String MobileUsersEx = String.Empty;

		/// <summary>
		/// Persistable copy of person selected from the mNames list above during SyncActivity.
		/// </summary>	
		public static readonly String SyncMobileUserEx = String.Empty;

		/// <summary>
		/// Set to true after initial sync to MOBILE_USERS only.
		/// </summary>
		public static readonly Boolean MobileUsersInitialized = false;

		/// <summary>
		/// The current signed in user has MOBILE_USERS.HasDefault = true.
		/// </summary>
		public static readonly Boolean HasDefaultMobileUser = true;

		/// <summary>
		/// The key id of the current signed in user formatted per MOBILE_USERS.ContactID
		/// as a UUID.
		/// </summary>
		public static readonly Guid SignedInUser = Guid.Empty;

		/// <summary>
		/// Number of ExpressMaint external documents.
		/// </summary>
		public static readonly Int32 ExtDocMruNo = 0;

		/// <summary>
		/// Any mobile user can request a demo of ExpressMaint via FB/ET/DT status message and
		/// the web service will notice that and supply the route.  Detect the Windows 
		/// Phone HardwareIDs already on the list of those who have already had a demo; only 
		/// one request during the trial period.
		/// </summary>
		public static readonly Boolean IsDemoRouteNeeded = true;

		/// <summary>
		/// A UUID which uniquely identifies this device for syncing purposes, 
		/// formatted per MOBILE_USERS.ContactID as a UUID.
		/// </summary>
		public static readonly Guid InstallationUUID = Guid.Empty;

		/// <summary>
		/// Company name of the factory-customized site.
		/// </summary>
		public static readonly String Company = String.Empty;

		/// <summary>
		/// City name of the factory-customized site.
		/// </summary>
		public static readonly String City = String.Empty;

		/// <summary>
		/// State or Province name of the factory-customized site.
		/// </summary>
		public static readonly String StateProv = String.Empty;

		/// <summary>
		/// Factory-customized site identifier (max 256 chars).
		/// </summary>
		public static readonly String SerialNumber = String.Empty;

		/// <summary>
		/// Wall clock value of the app's very first launch.  Minimum date value indicates
		/// that this mobile app version supports Pro Mobile app purchases.
		/// </summary>
		public static readonly DateTime FirstLaunch = DateTime.MinValue;
	}
}
