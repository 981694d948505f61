/*
 * Wraps the ZXing scanner page to read one barcode from the camera and hand its text to the app.
 * Options fix AutoRotate off and TryHarder on, and let the caller pick the front camera.
 * OnAppearing attaches the scan-result and title-view button handlers and toggles the torch. The
 * first result stops scanning, stores the text, sets a flag and pops pages on the main thread.
 * OnDisappearing detaches the handlers and, if the flag is set, publishes the text to
 * App.BarcodeReadingEx as a successful camera read.
 */
using System;
using TeltaNor.Resources.RESX;

using Xamarin.Forms;
using ZXing.Mobile;

using ZXing.Net.Mobile.Forms;



namespace TeltaNor
{
    public class CameraScannerPageOptions : MobileBarcodeScanningOptions
    {
        public CameraScannerPageOptions(bool bUseFrontCameraIfAvailable)
        {
            AutoRotate = false;
            TryHarder = true;
            UseFrontCameraIfAvailable = bUseFrontCameraIfAvailable;
        }
    }


    public class CameraScannerPage : ZXingScannerPage
    {
        public ExPageImpl ExImpl { get; private set; }

        public CameraScannerPage(CameraScannerPageOptions options) : base(options)
        {
            DefaultOverlayTopText = TeltaNorRes.IDS_ZXing_TopText;
            DefaultOverlayBottomText = string.Empty;
            DefaultOverlayShowFlashButton = true;

            // ExImpl must exist before ResetTitleViewItems runs, because that method reads
            // UseTitleView, which is set here only on UWP.
            ExImpl = new ExPageImpl(this);
            if (Device.RuntimePlatform == Device.UWP)
                ExImpl.UseTitleView = true;

            ResetTitleViewItems();
        }



        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Handlers are attached here and detached in OnDisappearing, so repeated
            // appear/disappear cycles do not stack subscriptions.
            RegisterTitleviewCmds();

            OnScanResult += ScanResult;
            // This toggles rather than sets the torch, so it runs once on each appearance.
            ToggleTorch();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            OnScanResult -= ScanResult;
            UnregisterTitleviewCmds();

            if (m_bScanFinished) // this is to eliminate the case when the barcode scanning page is closed without any action  
            {
                // The barcode is published from here only after ScanResult has set the flag and
                // started popping the page.
                App oApp = (App)Application.Current;
                oApp.BarcodeReadingEx = new MCNotifierInfoBarcodeReading(MCNotifierInfoBarcodeReading.EnumResultCode.Success,
                                                                        strBarcode,
                                                                        MCNotifierInfoBarcodeReading.ScanSource.Camera);
            }
        }



        /// <summary>
        /// Both fields are written by ScanResult and read in OnDisappearing; m_bScanFinished starts
        /// false and nothing shown here resets it.
        /// </summary>
        string strBarcode = string.Empty;
        bool m_bScanFinished;

        private void ScanResult(ZXing.Result result)
        {
            // Scanning is switched off first so that further frames do not deliver more results
            // while the pages are being popped.
            IsScanning = false;
            strBarcode= result.Text;
            m_bScanFinished = true;

            // The scanner raises its result off the UI thread, so navigation is marshalled to the
            // main thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The kind of pop follows how the page is expected to be shown: modally on UWP and
                // pushed on other platforms.
                if (Device.RuntimePlatform == Device.UWP)
                {
                    await this.Navigation.PopModalAsync();
                }
                else
                    await this.Navigation.PopAsync();


                // A second PopAsync removes one more page, so two levels leave the stack in total.
                await this.Navigation.PopAsync(); // pop cmd
            });
        }



        /// <summary>
        /// Builds a one-row grid, has PopulateTitleViewItems add the go-back column, wraps the grid
        /// in a horizontal StackLayout and sets that as the navigation title view; it does nothing
        /// when UseTitleView is false.
        /// </summary>
        protected void ResetTitleViewItems()
        {
            if (ExImpl.UseTitleView)
            {
                Grid oGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };

                oGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });


                PopulateTitleViewItems(oGrid);


                var oStackLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 10,
                    IsVisible = true
                };

                oStackLayout.Children.Add(oGrid);

                NavigationPage.SetTitleView(this, oStackLayout);
            }
        }


        private void PopulateTitleViewItems(Grid oGrid)
        {
            // for key -1
            int iItem = ExImpl.SetTitleViewGoBackCmd(oGrid);


            // The star width lets the go-back column take all of the grid's width.
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        }


        protected void RegisterTitleviewCmds()
        {
            // Only the entry with key -1 gets a handler in RegisterTitleviewCmd; any other keys
            // are passed through and ignored.
            foreach (var kv in ExImpl.TitleViewCmds)
            {
                RegisterTitleviewCmd(kv.Key, kv.Value);
            }
        }

        protected void UnregisterTitleviewCmds()
        {
            foreach (var kv in ExImpl.TitleViewCmds)
            {
                UnregisterTitleviewCmd(kv.Key, kv.Value);
            }
        }


        protected void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            if (iPriority == -1)    // go back
                oButton.Clicked += OnTitleviewCmdGoBackClicked;
        }

        protected void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            if (iPriority == -1)    // go back
                oButton.Clicked -= OnTitleviewCmdGoBackClicked;
        }


        /// <summary>
        /// This is an async void event handler, so exceptions from PopModalAsync are not returned
        /// to the caller.
        /// </summary>
        private async void OnTitleviewCmdGoBackClicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }

    }
}
