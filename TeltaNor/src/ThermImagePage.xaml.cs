/*
 * Shows the view model's thermal image in an image editor with its toolbar hidden, and lets the
 * user add an image from the device gallery or a thumbnail page, delete it, or leave through
 * cancel or okay. The reset flag starts true and is set again after the thumbnail page is pushed.
 * On the next appearance the page subscribes to the post-appearing notification and asks the App
 * to send it. The handler rebuilds the editor and clears the flag, so the editor is not rebuilt on
 * every appearance.
 */
using Plugin.Media;
using Plugin.Media.Abstractions;
using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;
using TeltaNor.Utility;
using Syncfusion.SfImageEditor.XForms;
using Syncfusion.Licensing;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ThermImagePage : ContentPage
	{
		public ThermImagePage (ThermImageVm vm)
		{
			InitializeComponent ();

			m_vm                               = vm;
			BindingContext                     = m_vm;

			// Hiding the back button, together with OnBackButtonPressed returning true, means the
			// page can only be left through cancel or okay.
			NavigationPage.SetHasBackButton (this, false);
		}

		//
		// Event: OnAppearing
		//
		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			// The subscription must come before the notify request below, or the handler would
			// miss the notification.
			MessagingCenter.Subscribe <MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing> (
				this, MCNotifierInfoPostPageAppearing.NotifierID.ToString (), OnMessagingCenterPostPageAppearing);

			if (m_bResetImage)
			{
				App oApp = (App)Application.Current;
				oApp.OnMessagingCenterNotify (new MCNotifierInfoPostPageAppearing ());
			}
		} // OnAppearing

		//
		// Event: OnDisappearing
		//
		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();

			// Unsubscribing while hidden stops the handler from running for notifications sent
			// after the page has gone.
			MessagingCenter.Unsubscribe <MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing> (this, MCNotifierInfoPostPageAppearing.NotifierID.ToString ());
		} // OnDisappearing

		//
		// Event: OnMessagingCenterPostPageAppearing - To prevent this being reset on every OnAppearing.
		//
		void OnMessagingCenterPostPageAppearing (object oSender, MCNotifierInfoPostPageAppearing oInfo)
		{
			ResetImage ();

			m_bResetImage = false;

		} // OnMessagingCenterPostPageAppearing


		//
		// Event: OnBackButtonPress
		//
		protected override bool OnBackButtonPressed ()
		{
			return true;
		} // OnBackButtonPressed

		//
		// Event: OnToolbarItemAddClicked - Triggered when add is clicked
		//
		async void OnToolbarItemAddClicked (object sender, System.EventArgs args)
		{
			// On UWP the thumbnail path is always used, even when the gallery is the configured
			// location.
			bool bDevice = Device.RuntimePlatform == Device.UWP;

			if (AppReg.ThermImageLocation == Constant.ThermImageLocation.Gallery && !bDevice)
			{
				await ThermographyLocal ();
			}
			else
			{
				await ThermographyWifi ();
			}
		} // OnToolbarItemAddClicked

		//
		// Event: OnToolbarItemDeleteClicked - Triggered when delete is clicked
		//
		void OnToolbarItemDeleteClicked (object sender, System.EventArgs args)
		{
			if (m_vm.Image == null)
				return;

			m_vm.Remove ();

			// ResetImage clears the frame and builds a new editor only if the view model still
			// holds an image after Remove.
			ResetImage ();
		} // OnToolbarItemDeleteClicked

		//
		// Event: OnTapCancel - Triggered when cancel clicked
		//
		async void OnTapCancel (object sender, System.EventArgs oArgs)
		{		
			await Navigation.PopAsync ().ConfigureAwait (false);
		} // OnTapCancel


		//
		// Event: OnTapOkay - Triggered when okay clicked
		//
		async void OnTapOkay (object sender, System.EventArgs oArgs)
		{		
			// Unchanged images are not reported, so okay then acts like cancel.
			if (m_vm.IsChanged)
			{
				App oApp = (App)Application.Current;
				oApp.OnMessagingCenterNotify (
					new MCNotifierInfoThermoImagePageUpdate (MCNotifierInfoThermoImagePageUpdate.EnumReturnCode.OK, ObjDefUtility.ExtFileType_ThermoImage_Flir, m_vm.Filename, m_vm.Bytes));
			}

			await Navigation.PopAsync ().ConfigureAwait (false);
		} // OnTapOkay


		//
		// WIFI - Private function to handle the WIFI input
		//
		async Task ThermographyWifi ()
		{
			try
			{
				// Passed by reference, so the thumbnail view model can replace the page's own view
				// model.
				var vmThumbs = new ThermThumbsVm (ref m_vm);
				vmThumbs.LoadAllThumbInfo ();

				if (vmThumbs.ThumbItems.Count == 0)
				{
					ThermReport.Popup (this, TeltaNorRes.IDS_Therm_NoImagesFound);
					return;
				}

				await Navigation.PushAsync (new ThermThumbsPage (vmThumbs));

				// The flag is set once the push completes, so the editor is rebuilt when this page
				// appears again after the thumbnail page closes.
				m_bResetImage = true;
			}
			catch (Exception exc)
			{
				ThermReport.Popup (this, exc);
			}
		} // ThermographyWifi

		//
		// ThermographyLocal - Private function to handle the input from Device
		//
		async Task ThermographyLocal ()
		{
			try
			{
				if (!CrossMedia.Current.IsPickPhotoSupported)
				{
					await DisplayAlert (string.Empty, TeltaNorRes.IDS_PermissionRequiredPhotoGallery, TeltaNorRes.IDS_OK);
					return;
				}

				// The full-size photo is requested only when the view model reads the plugin
				// stream; otherwise the small size is used.
				var o = new PickMediaOptions {
					PhotoSize = m_vm.UsePluginMediaStream ? PhotoSize.Full : PhotoSize.Small
				};

				var file = await CrossMedia.Current.PickPhotoAsync (o);
				if (file is null)
					return;

				if (await m_vm.AssignFromGallery (file))
				{
					ResetImage ();
				}
			}
			catch (Exception x) when (x.Message.Contains ("typ=image"))
			{
				await DisplayAlert (TeltaNorRes.IDS_Error, TeltaNorRes.IDS_MissingPhotosApp, TeltaNorRes.IDS_OK);
			}
			catch (Exception exc)
			{
				ThermReport.Popup (this, exc);
			}
		} // ThermographyLocal

		//
		// ResetImage - Private function to create the new framed image
		//
		void ResetImage ()
		{
			// The frame is cleared first so that an old editor does not stay visible when there is
			// no image.
			ImageFrame.Content = null;

			if (m_vm.Image != null)
			{
				var imageEditor = new SfImageEditor () {
					ToolbarSettings = { IsVisible = false }
				};

				// The "Image" path resolves against the page's binding context, which is the view
				// model set in the constructor.
				imageEditor.SetBinding (SfImageEditor.SourceProperty, "Image");
				imageEditor.HorizontalOptions = LayoutOptions.FillAndExpand;
				imageEditor.VerticalOptions = LayoutOptions.FillAndExpand;
				imageEditor.Margin = 0;

				ImageFrame.Content = imageEditor;
			}
		} // ResetImage

		//
		// Member Variables
		//
		ThermImageVm m_vm                            = null;
		bool         m_bResetImage                   = true;  // To set the image on every OnAppearing is a waste.

	}  // ThermImagePage
}
