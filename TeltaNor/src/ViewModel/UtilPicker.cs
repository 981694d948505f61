/*
 * Builds the item lists that the app's Picker controls show, each entry a PickerItemViewModel
 * pairing a stored value with the text displayed for it. Every method creates and returns a new
 * list on each call, so a caller may change its list without affecting other pickers. Most lists
 * take their display text from localized resource strings; the integer lists use the number itself
 * and the language list uses fixed names. Several lists depend on Device.RuntimePlatform and
 * Device.Idiom, so the options offered differ between iOS and other platforms, and between iOS
 * tablets and phones.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
	public static class UtilPicker
	{
		/// <summary>
		/// Create a list of integers for use in an picker.
		/// </summary>
		/// <param name="min">Minimum value in picker.</param>
		/// <param name="max">Maximum value in picker.</param>
		/// <param name="increment">Increment.</param>
		/// <returns></returns>
		public static List<PickerItemViewModel> LoadGroup_Integers(int min, int max, int increment)
		{
			List<PickerItemViewModel> oIntegers = new List<PickerItemViewModel>();

			// The loop includes max only when a step lands on it exactly. For example, min 0, max
			// 10 and increment 4 gives 0, 4 and 8, because the next value 12 is past max. A min
			// greater than max gives an empty list. increment is expected to be positive for the
			// loop to reach its end.
			for (int n = min; n <= max; n += increment)
			{
				// Each number serves both as the stored value and, turned into text, as its label.
				oIntegers.Add(new PickerItemViewModel(n, n.ToString()));
			}
			return oIntegers;
		}

		/// <summary>
		/// Create a list of integers for use in a picker.
		/// </summary>
		/// <param name="oIntegers"></param>
		/// <returns></returns>
		public static List<PickerItemViewModel> LoadGroup_Integers(List<int> oIntegers)
		{
			List<PickerItemViewModel> _oIntegers = new List<PickerItemViewModel>();

			// The given order and any duplicates are kept, one item per element. The list passed
			// in must not be null, since foreach over null throws.
			foreach (int n in oIntegers)
			{
				_oIntegers.Add(new PickerItemViewModel(n, n.ToString()));
			}
			return _oIntegers;
		}

		public static List<PickerItemViewModel> LoadGroup_SigninMethod()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// Entries appear in the picker in the order they are added. This order, not the
			// constant values, decides where each option sits.
			items.Add(new PickerItemViewModel(Constant.SigninMethod.SelectionOnly, Resources.RESX.TeltaNorRes.IDS_SigninMethod_SelectionOnly));
			items.Add(new PickerItemViewModel(Constant.SigninMethod.ScanOnly, Resources.RESX.TeltaNorRes.IDS_SigninMethod_ScanOnly));
			items.Add(new PickerItemViewModel(Constant.SigninMethod.ScanOrSelection, Resources.RESX.TeltaNorRes.IDS_SigninMethod_ScanOrSelection));

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_FrequencyUnits()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// There are two unit choices. The stored value is the Constant.FreqUnits member and
			// the label comes from resources.
			items.Add(new PickerItemViewModel(Constant.FreqUnits.CPM, Resources.RESX.TeltaNorRes.IDS_FreqUnits_CPM));
			items.Add(new PickerItemViewModel(Constant.FreqUnits.Hz, Resources.RESX.TeltaNorRes.IDS_FreqUnits_Hz));

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_Language()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// Language names are fixed literals, each written in its own language, so this list
			// reads the same whatever UI language is active.
			items.Add(new PickerItemViewModel(Constant.Lang.Chinese, "中文"));
			items.Add(new PickerItemViewModel(Constant.Lang.English, "English"));
			items.Add(new PickerItemViewModel(Constant.Lang.French, "Français"));
			items.Add(new PickerItemViewModel(Constant.Lang.Korean, "한국어"));
			items.Add(new PickerItemViewModel(Constant.Lang.Polish, "Polski"));
			items.Add(new PickerItemViewModel(Constant.Lang.Russian, "Русский"));
			items.Add(new PickerItemViewModel(Constant.Lang.Spanish, "Español"));

			return items;
		}

		// Used for Settings > Graphs
		public static List<PickerItemViewModel> LoadGroup_AxisScale()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// Linear comes before logarithmic, so linear is the first entry offered.
			items.Add(new PickerItemViewModel(Constant.YAxisScale.Linear, Resources.RESX.TeltaNorRes.IDS_AxisScale_Linear));
			items.Add(new PickerItemViewModel(Constant.YAxisScale.Logarithmic, Resources.RESX.TeltaNorRes.IDS_AxisScale_Logarithmic));

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_LineWidth()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// Seven widths are added in the order of their names, from extra thin to extra thick,
			// so the picker reads in increasing width.
			items.Add(new PickerItemViewModel(Constant.LineWidth.ExtraThin, Resources.RESX.TeltaNorRes.IDS_LineWidth_ExtraThin));
			items.Add(new PickerItemViewModel(Constant.LineWidth.Thin, Resources.RESX.TeltaNorRes.IDS_LineWidth_Thin));
			items.Add(new PickerItemViewModel(Constant.LineWidth.MediumThin, Resources.RESX.TeltaNorRes.IDS_LineWidth_MediumThin));
			items.Add(new PickerItemViewModel(Constant.LineWidth.Medium, Resources.RESX.TeltaNorRes.IDS_LineWidth_Medium));
			items.Add(new PickerItemViewModel(Constant.LineWidth.MediumThick, Resources.RESX.TeltaNorRes.IDS_LineWidth_MediumThick));
			items.Add(new PickerItemViewModel(Constant.LineWidth.Thick, Resources.RESX.TeltaNorRes.IDS_LineWidth_Thick));
			items.Add(new PickerItemViewModel(Constant.LineWidth.ExtraThick, Resources.RESX.TeltaNorRes.IDS_LineWidth_ExtraThick));

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_DeviceModel()
		{
			List<PickerItemViewModel> receptacle = new List<PickerItemViewModel>();
			// Unspecified is added first, so it is the first entry offered. The remaining device
			// entries follow in the fixed order below.
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Unspecified, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Unspecified));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Honeywell_CN51, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Honeywell_CN51));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Honeywell_Dolphin_CN75e, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Honeywell_Dolphin_CN75e));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Honeywell_Dolphin_CN80, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Honeywell_Dolphin_CN80));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Honeywell_Dolphin_CT50, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Honeywell_Dolphin_CT50));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Honeywell_Dolphin_CT60, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Honeywell_Dolphin_CT60));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Honeywell_CN75e, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Honeywell_CN75e));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Honeywell_CN75WAN, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Honeywell_CN75WAN));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.i_safe_Mobile_IS520_1, Resources.RESX.TeltaNorRes.IDS_DeviceModel_i_safe_Mobile_IS520_1));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.i_Safe_Mobile_IS910_1_Zone_1_21, Resources.RESX.TeltaNorRes.IDS_DeviceModel_i_Safe_Mobile_IS910_1_Zone_1_21));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Bravitor_XT2, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Bravitor_XT2));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Samsung_A5, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Samsung_A5));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Zebra_MC67NA, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Zebra_MC67NA));
			receptacle.Add(new PickerItemViewModel(Constant.DeviceModel.Zebra_TC51, Resources.RESX.TeltaNorRes.IDS_DeviceModel_Zebra_TC51));

			return receptacle;
		}

		public static List<PickerItemViewModel> LoadGroup_TemperatureDevice()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			items.Add(new PickerItemViewModel(Constant.TemperatureDevice.None, Resources.RESX.TeltaNorRes.IDS_TemperatureDevice_None));
			// On iOS only the None entry is offered. On every other platform the two temperature
			// devices are added after it.
			if (Device.RuntimePlatform != Device.iOS)
			{
				items.Add(new PickerItemViewModel(Constant.TemperatureDevice.Raytek_MX_4BT, Resources.RESX.TeltaNorRes.IDS_TemperatureDevice_Raytek_MX_4BT));
				items.Add(new PickerItemViewModel(Constant.TemperatureDevice.TPI_377BT, Resources.RESX.TeltaNorRes.IDS_TemperatureDevice_TPI_377BT));
			}

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_VibrationDevice()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			items.Add(new PickerItemViewModel(Constant.VibrationDevice.None, Resources.RESX.TeltaNorRes.IDS_VibrationDevice_None));
			// This follows the same rule as the temperature list: iOS gets None alone, and other
			// platforms also get the one vibration device.
			if (Device.RuntimePlatform != Device.iOS)
			{
				items.Add(new PickerItemViewModel(Constant.VibrationDevice.Liberator, Resources.RESX.TeltaNorRes.IDS_VibrationDevice_Liberator));
			}

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_SoftButtonScannerType()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			items.Add(new PickerItemViewModel(Constant.SoftButtonScannerType.None, Resources.RESX.TeltaNorRes.IDS_SoftButtonScannerType_None));
			items.Add(new PickerItemViewModel(Constant.SoftButtonScannerType.Camera, Resources.RESX.TeltaNorRes.IDS_SoftButtonScannerType_Camera));
			// None and Camera are always present. On iOS, NFC is added only when the idiom is
			// Tablet, so an iOS phone sees two entries and an iOS tablet sees three. On any other
			// platform Wedge is added instead, giving three.
			if ( Device.RuntimePlatform == Device.iOS )
			{
				if( Device.Idiom == TargetIdiom.Tablet )
				{
					items.Add(new PickerItemViewModel(Constant.SoftButtonScannerType.NFC, Resources.RESX.TeltaNorRes.IDS_SoftButtonScannerType_NFC));
				}
			}
			else
			{
				items.Add(new PickerItemViewModel(Constant.SoftButtonScannerType.Wedge, Resources.RESX.TeltaNorRes.IDS_SoftButtonScannerType_Wedge));
			}

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_StoredImageSize()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// Four sizes are listed from small to full.
			items.Add(new PickerItemViewModel(Constant.StoredImageSize.Small, Resources.RESX.TeltaNorRes.IDS_StoredImageSize_Small));
			items.Add(new PickerItemViewModel(Constant.StoredImageSize.Medium, Resources.RESX.TeltaNorRes.IDS_StoredImageSize_Medium));
			items.Add(new PickerItemViewModel(Constant.StoredImageSize.Large, Resources.RESX.TeltaNorRes.IDS_StoredImageSize_Large));
			items.Add(new PickerItemViewModel(Constant.StoredImageSize.Full, Resources.RESX.TeltaNorRes.IDS_StoredImageSize_Full));

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_NavigationAfterScan()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();
			// There are two choices, listed with points under the target first.
			items.Add(new PickerItemViewModel(Constant.NavigationAfterScan.PointsUnderTarget, Resources.RESX.TeltaNorRes.IDS_NavigationAfterScan_PointsUnderTarget));
			items.Add(new PickerItemViewModel(Constant.NavigationAfterScan.AllPoints, Resources.RESX.TeltaNorRes.IDS_NavigationAfterScan_AllPoints));

			return items;
		}


		public static List<PickerItemViewModel> LoadGroup_ThermImageLocation()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();
			// There are two storage locations, listed with the gallery first.
			items.Add(new PickerItemViewModel(Constant.ThermImageLocation.Gallery, Resources.RESX.TeltaNorRes.IDS_ThermImageLocation_Gallery));
			items.Add(new PickerItemViewModel(Constant.ThermImageLocation.WifiCard, Resources.RESX.TeltaNorRes.IDS_ThermImageLocation_WifiCard));

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_PositionAfterScan()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// There are two positions, listed with the first point first.
			items.Add(new PickerItemViewModel(Constant.PositionAfterScan.FirstPoint, Resources.RESX.TeltaNorRes.IDS_PositionAfterScan_FirstPoint));
			items.Add(new PickerItemViewModel(Constant.PositionAfterScan.FirstPointNotDone, Resources.RESX.TeltaNorRes.IDS_PositionAfterScan_FirstPointNotDone));

			return items;
		}

		/// <summary>
		/// Create a list of IDs for use in DocEntryForm > DocType
		/// </summary>
		/// <returns></returns>
		public static List<PickerItemViewModel> LoadGroup_DocumentType()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// There are two document types. A caller that selects a picker entry by value needs
			// the Constant.DocType member, not the label.
			items.Add(new PickerItemViewModel(Constant.DocType.ThermImage, Resources.RESX.TeltaNorRes.IDS_DocType_ThermImage));
			items.Add(new PickerItemViewModel(Constant.DocType.Other, Resources.RESX.TeltaNorRes.IDS_DocType_Other));

			return items;
		}

		/// <summary>
		/// Create a list of IDs for use in DocEntryForm > ThermographicSource
		/// </summary>
		/// <returns></returns>
		public static List<PickerItemViewModel> LoadGroup_ThermographicSource()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// There are two sources, each paired with its resource label.
			items.Add(new PickerItemViewModel(Constant.DocThermSource.Fluke, Resources.RESX.TeltaNorRes.IDS_DocThermSource_Fluke));
			items.Add(new PickerItemViewModel(Constant.DocThermSource.Flir, Resources.RESX.TeltaNorRes.IDS_DocThermSource_Flir));

			return items;
		}

		/// <summary>
		/// Create a list of IDs for use in DocEntryForm > EntryFormat
		/// </summary>
		/// <returns></returns>
		public static List<PickerItemViewModel> LoadGroup_EntryFormat()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// Numeric is listed before text.
			items.Add(new PickerItemViewModel(Constant.DocFormat.Numeric, Resources.RESX.TeltaNorRes.IDS_DocFormat_Numeric));
			items.Add(new PickerItemViewModel(Constant.DocFormat.Text, Resources.RESX.TeltaNorRes.IDS_DocFormat_Text));

			return items;
		}

		public static List<PickerItemViewModel> LoadGroup_WebService()
		{
			List<PickerItemViewModel> items = new List<PickerItemViewModel>();

			// There are two states, each paired with its resource text.
			items.Add(new PickerItemViewModel(Constant.WebService.SetupRequired, Resources.RESX.TeltaNorRes.IDS_WebService_SetupRequired));
			items.Add(new PickerItemViewModel(Constant.WebService.TapToChange, Resources.RESX.TeltaNorRes.IDS_WebService_TapToChange));

			return items;
		}

	}
}
