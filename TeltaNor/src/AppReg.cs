/*
 * Exposes the app's persisted settings as typed static properties. Each property is backed by a
 * string key taken from the name of a RegKey member, with a fallback value from Default. Getters
 * go through the Load overloads and setters through the Store overloads, and all of them forward
 * to AppSettings with a bSharedLocal flag. Most properties leave that flag at true; RouteFolder
 * and IsDemoRouteNeeded pass false. Guids are stored as strings, colors as hex limited to the
 * named palette in GetAppColorName, and dates as tick counts. CanStore is a separate permission
 * check based on the signed-in user; the setters here do not call it, so callers must consult it
 * before writing.
 */
using System;
using Xamarin.Forms;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

#pragma warning disable RECS0017

namespace TeltaNor
{
	///-----------------------------------------------------------------------
	///
	/// <summary>
	///     This class manages the Local Registry, SharedLocal Registry, Cloud Registry and SharedCloud Registry </summary>
	///
	///-----------------------------------------------------------------------
	public static class AppReg
	{
		#region [ Local Registry ]

		//App related settings - collected from the Smart Inspector Local Registry

		public static string WebServiceUrl
		{
			// The stored key is RegKey.WebServiceUrl.ToString(), so renaming that enum member
			// changes the key and the saved value is no longer found; the getter then hands back
			// Default.WebServiceUrl instead.
			get { return Load(RegKey.WebServiceUrl, Default.WebServiceUrl); }
			set { Store(RegKey.WebServiceUrl, value); }
		}

		public static bool RememberLogin
		{
			get { return Load(RegKey.RememberLogin, Default.RememberLogin); }
			set { Store(RegKey.RememberLogin, value); }
		}

		public static bool UseWindowsCredentials
		{
			get { return Load(RegKey.UseWindowsCredentials, Default.UseWindowsCredentials); }
			set { Store(RegKey.UseWindowsCredentials, value); }
		}

		public static bool OperatingStateRequired
		{
			get { return Load(RegKey.OperatingStateRequired, Default.OperatingStateRequired); }
			set { Store(RegKey.OperatingStateRequired, value); }
		}

		/// <summary>
		/// Guid settings are written as their string form by Store(RegKey, Guid) and read back
		/// through the Guid overload of AppSettings.Get, with Default supplying the fallback Guid.
		/// </summary>
		public static Guid FrequencyUnits
		{
			get { return Load(RegKey.FrequencyUnits, Default.FrequencyUnits); }
			set { Store(RegKey.FrequencyUnits, value); }
		}

		public static Guid Language
		{
			get { return Load(RegKey.Language, Default.Language); }
			set { Store(RegKey.Language, value); }
		}
		
		public static bool ScanRequired
		{
			get { return Load(RegKey.ScanRequired, Default.ScanRequired); }
			set { Store(RegKey.ScanRequired, value); }
		}

		public static Guid PositionAfterScan
		{
			get { return Load(RegKey.PositionAfterScan, Default.PositionAfterScan); }
			set { Store(RegKey.PositionAfterScan, value); }
		}

		public static Guid NavigationAfterScan
		{
			get { return Load(RegKey.NavigationAfterScan, Default.NavigationAfterScan); }
			set { Store(RegKey.NavigationAfterScan, value); }
		}

		public static Guid ThermImageLocation
		{
			get { return Load(RegKey.ThermImageLocation, Default.ThermImageLocation); }
			set { Store(RegKey.ThermImageLocation, value); }
		}

		public static string WifiCameraUrl
		{
			get { return Load(RegKey.WifiCameraUrl, Default.WifiCameraUrl); }
			set { Store(RegKey.WifiCameraUrl, value); }
		}

		public static bool AutofillUserDefinedForms
		{
			get { return Load(RegKey.AutofillUserDefinedForms, Default.AutofillUserDefinedForms); }
			set { Store(RegKey.AutofillUserDefinedForms, value); }
		}

		public static bool ShowBoundaryMessages
		{
			get { return Load(RegKey.ShowBoundaryMessages, Default.ShowBoundaryMessages); }
			set { Store(RegKey.ShowBoundaryMessages, value); }
		}

		public static bool DisplayInstructions
		{
			get { return Load(RegKey.DisplayInstructions, Default.DisplayInstructions); }
			set { Store(RegKey.DisplayInstructions, value); }
		}

		public static bool DisplayImage
		{
			get { return Load(RegKey.DisplayImage, Default.DisplayImage); }
			set { Store(RegKey.DisplayImage, value); }
		}

		public static bool DisplayAlert
		{
			get { return Load(RegKey.DisplayAlert, Default.DisplayAlert); }
			set { Store(RegKey.DisplayAlert, value); }
		}
		
		public static bool SkippedPointNoteRequired
		{
			get { return Load(RegKey.SkippedPointNoteRequired, Default.SkippedPointNoteRequired); }
			set { Store(RegKey.SkippedPointNoteRequired, value); }
		}

		public static Guid DocType
		{
			get { return Load(RegKey.DocType, Default.DocType); }
			set { Store(RegKey.DocType, value); }
		}

		public static Guid DocThermSource
		{
			get { return Load(RegKey.DocThermSource, Default.DocThermSource); }
			set { Store(RegKey.DocThermSource, value); }
		}

		public static Guid DocFormat
		{
			get { return Load(RegKey.DocFormat, Default.DocFormat); }
			set { Store(RegKey.DocFormat, value); }
		}

		public static string DocPrefix
		{
			get { return Load(RegKey.DocPrefix, Default.DocPrefix); }
			set { Store(RegKey.DocPrefix, value); }
		}

		public static int DocDigits
		{
			get { return Load(RegKey.DocDigits, Default.DocDigits); }
			set { Store(RegKey.DocDigits, value); }
		}

		public static string DocSuffix
		{
			get { return Load(RegKey.DocSuffix, Default.DocSuffix); }
			set { Store(RegKey.DocSuffix, value); }
		}

		public static string DocExtension
		{
			get { return Load(RegKey.DocExtension, Default.DocExtension); }
			set { Store(RegKey.DocExtension, value); }
		}

		public static Guid StoredImageSize
		{
			get { return Load(RegKey.StoredImageSize, Default.StoredImageSize); }
			set { Store(RegKey.StoredImageSize, value); }
		}

		public static Guid TemperatureDevice
		{
			get { return Load(RegKey.TemperatureDevice, Default.TemperatureDevice); }
			set { Store(RegKey.TemperatureDevice, value); }
		}

		public static Guid VibrationDevice
		{
			get { return Load(RegKey.VibrationDevice, Default.VibrationDevice); }
			set { Store(RegKey.VibrationDevice, value); }
		}

		public static int SpectrumAverages
		{
			get { return Load(RegKey.SpectrumAverages, Default.SpectrumAverages); }
			set { Store(RegKey.SpectrumAverages, value); }
		}

		public static int SensorSensitivity
		{
			get { return Load(RegKey.SensorSensitivity, Default.SensorSensitivity); }
			set { Store(RegKey.SensorSensitivity, value); }
		}

		public static int SensorSettlingTime
		{
			get { return Load(RegKey.SensorSettlingTime, Default.SensorSettlingTime); }
			set { Store(RegKey.SensorSettlingTime, value); }
		}

		public static string BluetoothAddress
		{
			get { return Load(RegKey.BluetoothAddress, Default.BluetoothAddress); }
			set { Store(RegKey.BluetoothAddress, value); }
		}

		public static bool UseICPPower
		{
			get { return Load(RegKey.UseICPPower, Default.UseICPPower); }
			set { Store(RegKey.UseICPPower, value); }
		}

		public static int BluetoothPacketSize
		{
			get { return Load(RegKey.BluetoothPacketSize, Default.BluetoothPacketSize); }
			set { Store(RegKey.BluetoothPacketSize, value); }
		}

		public static bool EnableDeviceScanButton
		{
			get { return Load(RegKey.EnableDeviceScanButton, Default.EnableDeviceScanButton); }
			set { Store(RegKey.EnableDeviceScanButton, value); }
		}
		public static bool EnableNfcRfid
		{
			get { return Load(RegKey.EnableNfcRfid, Default.EnableNfcRfid); }
			set { Store(RegKey.EnableNfcRfid, value); }
		}

		public static Guid SoftButtonScannerType
		{
			get { return Load(RegKey.SoftButtonScannerType, Default.SoftButtonScannerType); }
			set { Store(RegKey.SoftButtonScannerType, value); }
		}

		public static bool PinRequired
		{
			get { return Load(RegKey.PinRequired, Default.PinRequired); }
			set { Store(RegKey.PinRequired, value); }
		}

		public static Guid SigninMethod
		{
			get { return Load(RegKey.SigninMethod, Default.SigninMethod); }
			set { Store(RegKey.SigninMethod, value); }
		}

		/// <summary>
		/// Int settings have no range check here, unlike RouteHierPageSearchTarget, so any int
		/// passed to the setter is stored as given.
		/// </summary>
		public static int SqlServerQueryTimeout
		{
			get { return Load(RegKey.SqlServerQueryTimeout, Default.SqlServerQueryTimeout); }
			set { Store(RegKey.SqlServerQueryTimeout, value); }
		}

		public static int UploadMaximumChunkSize
		{
			get { return Load(RegKey.UploadMaximumChunkSize, Default.UploadMaximumChunkSize); }
			set { Store(RegKey.UploadMaximumChunkSize, value); }
		}

		public static bool UploadFileAsynchronously
		{
			get { return Load(RegKey.UploadFileAsynchronously, Default.UploadFileAsynchronously); }
			set { Store(RegKey.UploadFileAsynchronously, value); }
		}

		public static int DownloadMaximumChunkSize
		{
			get { return Load(RegKey.DownloadMaximumChunkSize, Default.DownloadMaximumChunkSize); }
			set { Store(RegKey.DownloadMaximumChunkSize, value); }
		}

		public static bool DownloadFileAsynchronously
		{
			get { return Load(RegKey.DownloadFileAsynchronously, Default.DownloadFileAsynchronously); }
			set { Store(RegKey.DownloadFileAsynchronously, value); }
		}

		public static int WebClientTimeout
		{
			get { return Load(RegKey.WebClientTimeout, Default.WebClientTimeout); }
			set { Store(RegKey.WebClientTimeout, value); }
		}

		public static Guid WebService
		{
			get { return Load(RegKey.WebService, Default.WebService); }
			set { Store(RegKey.WebService, value); }
		}

		public static string ManageMobileUsers
		{
			get { return Load(RegKey.ManageMobileUsers, Default.ManageMobileUsers); }
			set { Store(RegKey.ManageMobileUsers, value); }
		}

		public static bool UseAliasInCollectedBy
		{
			get { return Load(RegKey.UseAliasInCollectedBy, Default.UseAliasInCollectedBy); }
			set { Store(RegKey.UseAliasInCollectedBy, value); }
		}

		public static int MaximumLogFileSize
		{
			get { return Load(RegKey.MaximumLogFileSize, Default.MaximumLogFileSize); }
			set { Store(RegKey.MaximumLogFileSize, value); }
		}

		public static bool Trace
		{
			get { return Load(RegKey.Trace, Default.Trace); }
			set { Store(RegKey.Trace, value); }
		}

		public static string LogViewer
		{
			get { return Load(RegKey.LogViewer, Default.LogViewer); }
			set { Store(RegKey.LogViewer, value); }
		}

		public static string About
		{
			get { return Load(RegKey.About, Default.About); }
			set { Store(RegKey.About, value); }
		}

		public static string ProductKey
		{
			get { return Load(RegKey.ProductKey, Default.ProductKey); }
			set { Store(RegKey.ProductKey, value); }
		}

		public static string DatabaseName
		{
			get { return Load(RegKey.DatabaseName, Default.DatabaseName); }
			set { Store(RegKey.DatabaseName, value); }
		}

		public static Guid Trend_YAxisScale
		{
			get { return Load(RegKey.Trend_YAxisScale, Default.Trend_YAxisScale); }
			set { Store(RegKey.Trend_YAxisScale, value); }
		}

		/// <summary>
		/// Reads and writes under RegKey.Trend_LineColorS, not a key matching the property name.
		/// The setter keeps the old value when the new color is outside the palette, and the getter
		/// returns Default.Trend_LineColor when the stored hex decodes to an unlisted color.
		/// </summary>
		public static Color Trend_LineColor
		{
			get { return Load(RegKey.Trend_LineColorS, Default.Trend_LineColor); }
			set { Store(RegKey.Trend_LineColorS, value); }
		}

		public static Guid Trend_LineWidth
		{
			get { return Load(RegKey.Trend_LineWidth, Default.Trend_LineWidth); }
			set { Store(RegKey.Trend_LineWidth, value); }
		}

		public static Color Trend_CursorColor
		{
			get { return Load(RegKey.Trend_CursorColorS, Default.Trend_CursorColor); }
			set { Store(RegKey.Trend_CursorColorS, value); }
		}

		public static Guid Fft_YAxisScale
		{
			get { return Load(RegKey.Fft_YAxisScale, Default.Fft_YAxisScale); }
			set { Store(RegKey.Fft_YAxisScale, value); }
		}

		/// <summary>
		/// Same palette rules as Trend_LineColor, under RegKey.Fft_LineColorS.
		/// </summary>
		public static Color Fft_LineColor
		{
			get { return Load(RegKey.Fft_LineColorS, Default.Fft_LineColor); }
			set { Store(RegKey.Fft_LineColorS, value); }
		}

		public static Guid Fft_LineWidth
		{
			get { return Load(RegKey.Fft_LineWidth, Default.Fft_LineWidth); }
			set { Store(RegKey.Fft_LineWidth, value); }
		}

		public static Color Fft_CursorColor
		{
			get { return Load(RegKey.Fft_CursorColorS, Default.Fft_CursorColor); }
			set { Store(RegKey.Fft_CursorColorS, value); }
		}

		public static Guid Twf_YAxisScale
		{
			get { return Load(RegKey.Twf_YAxisScale, Default.Twf_YAxisScale); }
			set { Store(RegKey.Twf_YAxisScale, value); }
		}

		/// <summary>
		/// Same palette rules as Trend_LineColor, under RegKey.Twf_LineColorS.
		/// </summary>
		public static Color Twf_LineColor
		{
			get { return Load(RegKey.Twf_LineColorS, Default.Twf_LineColor); }
			set { Store(RegKey.Twf_LineColorS, value); }
		}

		public static Guid Twf_LineWidth
		{
			get { return Load(RegKey.Twf_LineWidth, Default.Twf_LineWidth); }
			set { Store(RegKey.Twf_LineWidth, value); }
		}

		public static Color Twf_CursorColor
		{
			get { return Load(RegKey.Twf_CursorColorS, Default.Twf_CursorColor); }
			set { Store(RegKey.Twf_CursorColorS, value); }
		}

		#endregion

		#region [ Shared Local Registry ]

		/// <summary>
		/// A fixed literal key rather than a RegKey name, so renaming enum members does not affect
		/// it; changing this string means the previously stored trial value is no longer found.
		/// </summary>
		const string prefkeyTrial = "2c7f437c-fad1-42a9-9608-0339586fed44";

		public static string EncryptedTrial
		{
			// Calls AppSettings directly and passes no bSharedLocal flag, unlike the Load and
			// Store overloads; string.Empty is handed over as the fallback.
			get { return AppSettings.Get(prefkeyTrial, string.Empty); }
			set { AppSettings.Set(prefkeyTrial, value); }
		}
		#endregion

		#region [ Cloud Registry ]
		//Smart Inspector Cloud Registry Settings
		//LocalDirectory - special path pointing to CLOUD Registry directory

		public static string RouteFolder
		{
			// Passes false for bSharedLocal, so this value goes to a different store than the
			// settings that take the default true. The private setter means writes come only
			// through SetRouteFolder.
			get { return Load(RegKey.RouteFolder, Default.RouteFolder, false); }
			private set { Store(RegKey.RouteFolder, value, false); }
		}

		public static bool DownloadEmptyRoute
		{
			// Despite the region name, this and the other settings below use the default
			// bSharedLocal of true, like the local settings above. In this class only RouteFolder
			// and IsDemoRouteNeeded pass false.
			get { return Load(RegKey.DownloadEmptyRoute, Default.DownloadEmptyRoute); }
			set { Store(RegKey.DownloadEmptyRoute, value); }
		}

		public static string RouteHierPageSearch
		{
			get { return Load(RegKey.RouteHierPageSearch, Default.RouteHierPageSearch); }
			set { Store(RegKey.RouteHierPageSearch, value); }
		}

		public static int RouteHierPageSearchTarget
		{
			get { return Load(RegKey.RouteHierPageSearchTarget, Default.RouteHierPageSearchTarget); }
			// Values outside 0 to short.MaxValue are dropped without error and the previous value
			// stays. For example, 40000 or -1 stores nothing, while 32767 is stored.
			set { if (value >= 0 && value <= short.MaxValue)
					Store(RegKey.RouteHierPageSearchTarget, value); }
		}

		public static int RouteHierPageFilterOption
		{
			get { return Load(RegKey.RouteHierPageFilterOption, Default.RouteHierPageFilterOption); }
			set { Store(RegKey.RouteHierPageFilterOption, value); }
		}

		public static string RouteListPageSearch
		{
			get { return Load(RegKey.RouteListPageSearch, Default.RouteListPageSearch); }
			set { Store(RegKey.RouteListPageSearch, value); }
		}

		public static int RouteListPageSortOption
		{
			get { return Load(RegKey.RouteListPageSortOption, Default.RouteListPageSortOption); }
			set { Store(RegKey.RouteListPageSortOption, value); }
		}

		public static Guid DownloadRoute_RouteGroup
		{
			get { return Load(RegKey.DownloadRoute_RouteGroup, Default.DownloadRoute_RouteGroup); }
			set { Store(RegKey.DownloadRoute_RouteGroup, value); }
		}

		public static Guid DownloadRoute_Responsibility
		{
			get { return Load(RegKey.DownloadRoute_Responsibility, Default.DownloadRoute_Responsibility); }
			set { Store(RegKey.DownloadRoute_Responsibility, value); }
		}

		public static bool UpdateDueStatuses
		{
			get { return Load(RegKey.UpdateDueStatuses, Default.UpdateDueStatuses); }
			set { Store(RegKey.UpdateDueStatuses, value); }
		}

		public static bool GenerateWork
		{
			get { return Load(RegKey.GenerateWork, Default.GenerateWork); }
			set { Store(RegKey.GenerateWork, value); }
		}

		public static Guid GenPeriodFixed
		{
			get { return Load(RegKey.GenPeriodFixed, Default.GenPeriodFixed); }
			set { Store(RegKey.GenPeriodFixed, value); }
		}

		public static string ReadingUserIDPrefix
		{
			get { return Load(RegKey.ReadingUserIDPrefix, Default.ReadingUserIDPrefix); }
			set { Store(RegKey.ReadingUserIDPrefix, value); }
		}

		public static string ReadingUserIDSuffix
		{
			get { return Load(RegKey.ReadingUserIDSuffix, Default.ReadingUserIDSuffix); }
			set { Store(RegKey.ReadingUserIDSuffix, value); }
		}

		public static int PhotoCompression
		{
			get { return Load(RegKey.PhotoCompression, Default.PhotoCompression); }
			set { Store(RegKey.PhotoCompression, value); }
		}

		public static bool MobileUsersInitialized
		{
			get { return Load(RegKey.MobileUsersInitialized, Default.MobileUsersInitialized); }
			set { Store(RegKey.MobileUsersInitialized, value); }
		}

		public static bool HasDefaultMobileUser
		{
			get { return Load(RegKey.HasDefaultMobileUser, Default.HasDefaultMobileUser); }
			set { Store(RegKey.HasDefaultMobileUser, value); }
		}

		public static Guid SignedInUser
		{
			get { return Load(RegKey.SignedInUser, Default.SignedInUser); }
			set { Store(RegKey.SignedInUser, value); }
		}

		public static int ExtDocMruNo
		{
			get { return Load(RegKey.ExtDocMruNo, Default.ExtDocMruNo); }
			set { Store(RegKey.ExtDocMruNo, value); }
		}

		#endregion

		#region [ Cloud Registry, Not Configured by User ]

		/// <summary>
		/// Uses bSharedLocal false for both read and write, so it shares a store with RouteFolder
		/// rather than with the other settings in this region.
		/// </summary>
		public static bool IsDemoRouteNeeded
		{
			get { return Load(RegKey.IsDemoRouteNeeded, Default.IsDemoRouteNeeded, false); }
			set { Store(RegKey.IsDemoRouteNeeded, value, false); }
		}

		public static Guid InstallationUUID
		{
			// The getter only reads; until something assigns a value, it returns
			// Default.InstallationUUID and nothing is written.
			get { return Load(RegKey.InstallationUUID, Default.InstallationUUID); }
			set { Store(RegKey.InstallationUUID, value); }
		}

		public static string Company
		{
			get { return Load(RegKey.Company, Default.Company); }
			set { Store(RegKey.Company, value); }
		}

		public static string City
		{
			get { return Load(RegKey.City, Default.City); }
			set { Store(RegKey.City, value); }
		}

		public static string StateProv
		{
			get { return Load(RegKey.StateProv, Default.StateProv); }
			set { Store(RegKey.StateProv, value); }
		}

		public static string SerialNumber
		{
			get { return Load(RegKey.SerialNumber, Default.SerialNumber); }
			set { Store(RegKey.SerialNumber, value); }
		}

		public static DateTime FirstLaunch
		{
			// Goes through the DateTime overloads, so the value is kept as a tick count and
			// Default.FirstLaunch supplies the ticks used when nothing is stored.
			get { return Load(RegKey.FirstLaunch, Default.FirstLaunch); }
			set { Store(RegKey.FirstLaunch, value); }
		}

		#endregion

		#region [ Common Registry Functions ]

		/// <summary>
		/// Deletes the entry named after the key from the store selected by bSharedLocal, after
		/// which Load hands back the caller's default. The flag must match the one used when
		/// storing, or the other store is targeted.
		/// </summary>
		public static void Remove(RegKey key, bool bSharedLocal = true)
		{
			AppSettings.Remove(key.ToString(), bSharedLocal);
		}

		/// <summary>
		/// Each Load overload passes the enum member name as the key and defawlt as the fallback;
		/// the parameter type selects which AppSettings.Get overload runs.
		/// </summary>
		public static bool Load(RegKey key, bool defawlt, bool bSharedLocal = true)
		{
			return AppSettings.Get(key.ToString(), defawlt, bSharedLocal);
		}

		public static int Load(RegKey key, int defawlt, bool bSharedLocal = true)
		{
			return AppSettings.Get(key.ToString(), defawlt, bSharedLocal);
		}

		public static long Load(RegKey key, long defawlt, bool bSharedLocal = true)
		{
			// Used by the DateTime overload below to read tick counts.
			return AppSettings.Get(key.ToString(), defawlt, bSharedLocal);
		}

		public static string Load(RegKey key, string defawlt, bool bSharedLocal = true)
		{
			return AppSettings.Get(key.ToString(), defawlt, bSharedLocal);
		}

		public static Guid Load(RegKey key, Guid defawlt, bool bSharedLocal = true)
		{
			return AppSettings.Get(key.ToString(), defawlt, bSharedLocal);
		}

		/// <summary>
		/// Store overloads mirror the Load overloads. Use the same bSharedLocal flag here as when
		/// the value is later loaded.
		/// </summary>
		public static void Store(RegKey key, bool value, bool bSharedLocal = true)
		{
			AppSettings.Set(key.ToString(), value, bSharedLocal);
		}

		public static void Store(RegKey key, int value, bool bSharedLocal = true)
		{
			AppSettings.Set(key.ToString(), value, bSharedLocal);
		}

		public static void Store(RegKey key, long value, bool bSharedLocal = true)
		{
			AppSettings.Set(key.ToString(), value, bSharedLocal);
		}

		public static void Store(RegKey key, string value, bool bSharedLocal = true)
		{
			// Also the backing for colors, which reach AppSettings through this overload as hex
			// strings.
			AppSettings.Set(key.ToString(), value, bSharedLocal);
		}

		public static void Store(RegKey key, Guid value, bool bSharedLocal = true)
		{
			// Guids are stored in their default string form, for example 32 hex digits grouped by
			// hyphens. The Guid Load overload reads that string back through AppSettings.
			AppSettings.Set(key.ToString(), value.ToString(), bSharedLocal);
		}

		public static Color Load(RegKey key, Color xfcDefault, bool bSharedLocal = true)
		{
			// The default is turned into hex so the string Load overload can use it as the
			// fallback; when nothing is stored, that hex decodes back to the default color.
			string defaultHex = xfcDefault.ToHex();

			Color xfc = Color.FromHex(Load(key, defaultHex, bSharedLocal));

			// A stored hex that decodes to a color outside the palette is rejected, and the
			// caller's default is returned instead. Such a hex could be written, for example,
			// through the public string Store overload.
			if(GetAppColorName(xfc) == null)
			{
				return xfcDefault;
			}

			return xfc;
		}

		public static void Store(RegKey key, Color xfcValue, bool bSharedLocal = true)
		{
			// Colors outside the palette are ignored without error and the previous value stays,
			// so every color written through this overload has a name from GetAppColorName.
			if(GetAppColorName(xfcValue) == null)
				return;

			Store(key, xfcValue.ToHex(), bSharedLocal);
		}

		public static Color LoadColor(RegKey key, bool bSharedLocal = true)
		{
			// Falls back to black, which is in the palette, so an absent or unlisted stored color
			// yields black.
			return Load(key, Color.Black, bSharedLocal);
		}

		public static DateTime Load(RegKey key, DateTime dtDefault, bool bSharedLocal = true)
		{
			// The DateTime is rebuilt from a tick count read through the long overload; for
			// example, one second after DateTime.MinValue is 10,000,000 ticks. Kind is not stored,
			// so the result is always DateTimeKind.Unspecified.
			return new DateTime(Load(key, dtDefault.Ticks, bSharedLocal));
		}

		public static void Store(RegKey key, DateTime dtValue, bool bSharedLocal = true)
		{
			// Only Ticks is kept, so a Local or Utc Kind on dtValue is not preserved.
			Store(key, dtValue.Ticks, bSharedLocal);
		}

		//Use this to store value without knowing data type
		public static void Store(RegKey key, object value, bool bSharedLocal = true)
		{
			// Dispatches on the runtime type, and only int, Guid and Color are handled. Any other
			// value, such as bool, string, long, DateTime or null, is not stored. The casts give
			// the typed overloads a static type; without them the call would resolve back to this
			// object overload.
			if(value is int)
			{
				int iValue = (int)value;
				Store(key, iValue, bSharedLocal);
			}
			else if(value is Guid)
			{
				Guid guidValue = (Guid)value;
				Store(key, guidValue, bSharedLocal);
			}
			else if(value is Color)
			{
				Color clrValue = (Color)value;
				Store(key, clrValue, bSharedLocal);
			}
		}

		#endregion

		#region [ Convenience Functions ]

		/// <summary>
		/// Returns false before the app exists and true before anyone signs in. For a MobileAdmin
		/// user it returns true for every key. For other users it returns false only for the eight
		/// keys listed in the switch.
		/// </summary>
		public static bool CanStore(RegKey key)
		{
			//App may not be initialized yet
			App app = (App)App.Current;

			if(app == null)
			{
				return false;
			}

			//User may not be logged in yet
			MobileUserEx user = app.User;

			// With no signed-in user every key is allowed, so settings changed before sign-in
			// bypass the per-key restrictions below.
			if(user == null)
			{
				return true;
			}

			//Mobile Admin may store anything
			if(user.MobileAdmin)
			{
				return true;
			}

			//Others may not alter some settings
			switch(key)
			{
			// These keys are locked for users who are not MobileAdmin. A new restricted setting
			// must be added here, and callers must check CanStore themselves because Store and the
			// property setters do not.
			case RegKey.OperatingStateRequired:
			case RegKey.ScanRequired:
			case RegKey.NavigationAfterScan:
			case RegKey.SkippedPointNoteRequired:
			case RegKey.PinRequired:
			case RegKey.SigninMethod:
			case RegKey.WebService:
			case RegKey.ManageMobileUsers:
				return false;

			default:
				return true;
			}
		}

		public static void SetRouteFolder(string strRouteFolder)
		{
			// Public entry point to the private RouteFolder setter; it stores with bSharedLocal
			// false like the getter reads.
			RouteFolder = strRouteFolder;
		}

		/// <summary>
		/// Maps a color to its localized name from TeltaNorRes, or returns null when it is not one
		/// of the 23 listed colors. The color Load and Store use that null to reject anything
		/// outside this palette. Comparisons run top to bottom and the first equal entry wins.
		/// </summary>
		internal static string GetAppColorName(Color? xfColor)
		{
			// A null Color? yields null, which callers treat the same as an unlisted color.
			if(xfColor == null)
			{
				return null;
			}
			else if(xfColor == Color.Black)
			{
				return TeltaNorRes.IDS_ColorName_Black;
			}
			else if(xfColor == Color.Blue)
			{
				return TeltaNorRes.IDS_ColorName_Blue;
			}
			else if(xfColor == Color.Brown)
			{
				return TeltaNorRes.IDS_ColorName_Brown;
			}
			else if(xfColor == Color.Crimson)
			{
				return TeltaNorRes.IDS_ColorName_Crimson;
			}
			else if(xfColor == Color.Cyan)
			{
				return TeltaNorRes.IDS_ColorName_Cyan;
			}
			else if(xfColor == Color.DarkBlue)
			{
				return TeltaNorRes.IDS_ColorName_DarkBlue;
			}
			else if(xfColor == Color.DarkGray)
			{
				return TeltaNorRes.IDS_ColorName_DarkGray;
			}
			else if(xfColor == Color.DarkGreen)
			{
				return TeltaNorRes.IDS_ColorName_DarkGreen;
			}
			else if(xfColor == Color.DarkTurquoise)
			{
				return TeltaNorRes.IDS_ColorName_DarkTurquoise;
			}
			else if(xfColor == Color.DimGray)
			{
				return TeltaNorRes.IDS_ColorName_DimGray;
			}
			else if(xfColor == Color.Gray)
			{
				return TeltaNorRes.IDS_ColorName_Gray;
			}
			else if(xfColor == Color.Green)
			{
				return TeltaNorRes.IDS_ColorName_Green;
			}
			else if(xfColor == Color.LightSkyBlue)
			{
				return TeltaNorRes.IDS_ColorName_LightSkyBlue;
			}
			else if(xfColor == Color.Lime)
			{
				return TeltaNorRes.IDS_ColorName_Lime;
			}
			else if(xfColor == Color.Magenta)
			{
				return TeltaNorRes.IDS_ColorName_Magenta;
			}
			else if(xfColor == Color.Orange)
			{
				return TeltaNorRes.IDS_ColorName_Orange;
			}
			else if(xfColor == Color.Orchid)
			{
				return TeltaNorRes.IDS_ColorName_Orchid;
			}
			else if(xfColor == Color.Plum)
			{
				return TeltaNorRes.IDS_ColorName_Plum;
			}
			else if(xfColor == Color.Red)
			{
				return TeltaNorRes.IDS_ColorName_Red;
			}
			else if(xfColor == Color.SandyBrown)
			{
				return TeltaNorRes.IDS_ColorName_SandyBrown;
			}
			else if(xfColor == Color.SlateBlue)
			{
				return TeltaNorRes.IDS_ColorName_SlateBlue;
			}
			else if(xfColor == Color.White)
			{
				return TeltaNorRes.IDS_ColorName_White;
			}
			else if(xfColor == Color.Yellow)
			{
				return TeltaNorRes.IDS_ColorName_Yellow;
			}

			// Any color not matched above ends here. Adding a palette color means adding a branch
			// with its resource name, after which the color Load and Store accept it.
			return null;
		}

		#endregion
	}
}
