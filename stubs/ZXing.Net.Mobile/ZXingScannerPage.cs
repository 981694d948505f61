// Replacement for ZXing.Net.Mobile (ZXing.Mobile.MobileBarcodeScanningOptions, ZXing.Net.Mobile.Forms.ZXingScannerPage,
// ZXing.Net.Mobile.Forms.Android.Platform): the camera is a device, so the host hands each frame in as an
// image file (ScanImageFile), which is decoded with ZXing.Net's own reader.
using System.Collections.Generic;
using SkiaSharp;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Mobile
{
	public class MobileBarcodeScanningOptions
	{
		public bool? AutoRotate { get; set; }
		public bool? TryHarder { get; set; }
		public bool? UseFrontCameraIfAvailable { get; set; }
		public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
	}
}

namespace ZXing.Net.Mobile.Forms
{
	public delegate void ScanResultDelegate(Result result);

	public class ZXingScannerPage : ContentPage
	{
		public ZXingScannerPage(MobileBarcodeScanningOptions options = null)
		{
			Options = options ?? new MobileBarcodeScanningOptions();
		}

		public event ScanResultDelegate OnScanResult;

		public MobileBarcodeScanningOptions Options { get; }
		public string DefaultOverlayTopText { get; set; }
		public string DefaultOverlayBottomText { get; set; }
		public bool DefaultOverlayShowFlashButton { get; set; }
		public bool IsScanning { get; set; }
		public bool IsTorchOn { get; set; }

		public void ToggleTorch() => IsTorchOn = !IsTorchOn;

		// Scanning runs while the page is shown; the overlay holds the texts and the flash button.
		protected override void OnAppearing()
		{
			base.OnAppearing();
			var oFlash = new Button { Text = "Flash", IsVisible = DefaultOverlayShowFlashButton };
			oFlash.Clicked += (s, e) => ToggleTorch();
			Content = new StackLayout { Children = { new Label { Text = DefaultOverlayTopText }, new Label { Text = DefaultOverlayBottomText }, oFlash } };
			IsScanning = true;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			IsScanning = false;
		}

		// One camera frame: decodes the image file and raises OnScanResult when a code is found while scanning.
		public Result ScanImageFile(string strPath)
		{
			if (!IsScanning)
				return null;
			Result oResult;
			using (var oBitmap = SKBitmap.Decode(strPath))
			using (var oBgra = oBitmap.Copy(SKColorType.Bgra8888))
			{
				var oReader = new BarcodeReaderGeneric { AutoRotate = Options.AutoRotate ?? false };
				oReader.Options.TryHarder = Options.TryHarder ?? false;
				if (Options.PossibleFormats?.Count > 0)
					oReader.Options.PossibleFormats = Options.PossibleFormats;
				oResult = oReader.Decode(new RGBLuminanceSource(oBgra.Bytes, oBgra.Width, oBgra.Height, RGBLuminanceSource.BitmapFormat.BGRA32));
			}
			if (oResult != null)
				OnScanResult?.Invoke(oResult);
			return oResult;
		}
	}
}

namespace ZXing.Net.Mobile.Forms.Android
{
	public static class Platform
	{
		public static void Init() { }
	}
}
