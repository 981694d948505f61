/*
 * Gates app startup: storage permission must be granted, camera and photo access are requested,
 * and an inactive license opens a modal product-key page whose closing is awaited by polling a
 * flag that a MessagingCenter handler clears. With a valid license it then creates a demo route if
 * one is needed and scans the route databases, showing failures in alerts. Success is cached so
 * later calls return at once, and a failed run repeats everything on the next call.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.Utility;
using TeltaNor.ViewModel;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace TeltaNor
{
	public class StartupChecker
	{
		/// <summary>
		/// Tags the product-key page launched here, so that close notices from other launchers are
		/// ignored.
		/// </summary>
		readonly Guid m_myGuid = Guid.NewGuid();
		bool m_theAppMayProceed;
		NavigationPage m_hostPage;
		/// <summary>
		/// Set after the modal push and cleared by OnMcPageClose; CheckLicense polls it.
		/// </summary>
		bool m_waitForChildPageClose;
		public StartupChecker()
		{
			m_hostPage = GetHostPage();
		}
		public async Task<bool> PerformChecks()
		{
			if (m_theAppMayProceed)
			{
				return (true);
			}
			try
			{
				if (m_hostPage == null)
				{
					Debugger.Break();
				}
				else if (await CheckPermAsync(Permission.Storage) != PermissionStatus.Granted)
				{
					await SafeAlert(string.Empty, Constant.Msg_StoragePermissionRequired, Constant.Label_DeviceAppSettings);
					// This call still returns false; a later call checks again.
					CrossPermissions.Current.OpenAppSettings();
				}
				else if (await PerformRemainingChecks())
				{
					m_theAppMayProceed = true;
				}
			}
			catch
			{
				// ignore exceptions
			}
			return (m_theAppMayProceed);
		}
		async Task<bool> PerformRemainingChecks()
		{
			bool bProceed = false;
			try
			{
				// The camera and photo results are not checked, so refusing them does not block
				// startup.
				await CheckPermAsync(Permission.Camera);
				await CheckPermAsync(Permission.Photos);
				if (!await CheckLicense())
				{
					await SafeAlert(string.Empty, Constant.Msg_CantRunWithoutKey, TeltaNorRes.IDS_Close);
				}
				else
				{
					// Add DEMO if currently needed (no task/pt data exists).
					await CheckDemoRoute();
					// Upgrade/downgrade route db files if necessary
					await CheckRouteDbVersions();
					// done
					bProceed = true;
				}
			}
			catch (Exception ex)
			{
				AttnLog(ex);
			}
			return (bProceed);
		}
		async Task<PermissionStatus> CheckPermAsync(Permission p)
		{
			var status = await MyCheckPermissionStatusAsync(p);
			if (status == PermissionStatus.Granted)
			{
				return (status);
			}
			else if (Device.RuntimePlatform == Device.iOS && status == PermissionStatus.Denied)
			{
				return (status);
			}
			status = await MyRequestPermissionAsync(p);
			return (status);
		}
		async Task<bool> CheckLicense()
		{
			try
			{
				if (License.IsActive())
				{
					return (true);
				}
				var vm = new ProdKeyVm(RegKey.ProductKey, TeltaNorRes.IDS_Stg_ProductKey);
				var pkvm = new ProductKeyPageVm(ref vm);
				pkvm.LaunchersGuid = m_myGuid;
				// Subscribe to be notified when the child page closes
				MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(),
					OnMcPageClose, null);
				var pkpage = new ProductKeyPage(pkvm, true);
				var appMainPage = ((App)Application.Current).GetAppMainPage();
				// Gestures on the main page are turned off while the key page is shown.
				appMainPage.IsGestureEnabled = false;
				var navPage = new NavigationPage(pkpage);
				Util.TEMP_PageStyles(navPage);
				NavigationPage.SetHasBackButton(navPage, false);
				NavigationPage.SetHasNavigationBar(navPage, false);
				await m_hostPage.Navigation.PushModalAsync(navPage).ConfigureAwait(false);
				m_waitForChildPageClose = true;
				// Blocks here, checking once a second, until the key page reports that it has
				// closed.
				while (m_waitForChildPageClose)
				{
					await Task.Delay(1000);
				}
			}
			catch (Exception ex)
			{
				AttnLog(ex);
			}
			// Checked again after the page closes, so what the user entered decides the result.
			return (License.IsActive());
		}
		async void OnMcPageClose(MCNotifierPageClose usrData,
			MCNotifierInfoPageClose mcInfo)
		{
			// Notices for other launchers are ignored and leave the subscription in place.
			if (mcInfo.LaunchersGuid.HasValue && mcInfo.LaunchersGuid == m_myGuid)
			{
				MessagingCenter.Unsubscribe<MCNotifierPageClose,
					MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());
				await m_hostPage.Navigation.PopModalAsync().ConfigureAwait(false);
				// Cleared only after the modal page is popped, so CheckLicense resumes with the
				// page already gone.
				m_waitForChildPageClose = false;  // unblock
			}
		}
		async Task CheckDemoRoute()
		{
			if (!AppReg.IsDemoRouteNeeded)
			{
				return;
			}
			try
			{
				await Task.Run(() =>
				{
					DbCop.CreateDemoRouteIfAppropriate();
				});
				await Task.Delay(1);
				// Cleared only on success; after a failure the flag stays set so a later run tries
				// again, while this startup still proceeds.
				AppReg.IsDemoRouteNeeded = false;
			}
			catch (Exception ex)
			{
				AttnLog(ex);
				await SafeAlert(string.Empty, Constant.Fail_CreateDemoRoute, TeltaNorRes.IDS_OK);
			}
		}
		async Task CheckRouteDbVersions()
		{
			try
			{
				string msgFail = null;
				await Task.Run(() =>
				{
					DbCop.Scan(ref msgFail);
				});
				// Scan reports failure through msgFail, and null means success.
				if (msgFail != null)
				{
					await SafeAlert(string.Empty, msgFail, TeltaNorRes.IDS_Close);  // creation or version update failed
				}
			}
			catch (Exception ex)
			{
				Debugger.Break();
				App.Logger.LogException(ex);
				await SafeAlert(string.Empty, ex.Message, TeltaNorRes.IDS_Close);  // overriding fatal error
			}
		}
		async Task SafeAlert(string title, string message, string buttonText)
		{
			try
			{
				// The task is null when there is no host page; then nothing is shown and Fx.Attn
				// is called instead.
				var task = m_hostPage?.DisplayAlert(title, message, buttonText);
				if (task != null)
				{
					await task;
				}
				else
				{
					Fx.Attn();
				}
			}
			catch
			{
			}
		}
		void AttnLog(Exception ex)
		{
			try
			{
				Fx.Attn();
				App.Logger.LogException(ex);
			}
			catch
			{
			}
		}
		NavigationPage GetHostPage()
		{
			try
			{
				switch (Device.RuntimePlatform)
				{
					case Device.UWP:
						// On UWP the navigation page is the Detail of the app's main page rather
						// than MainPage itself.
						return ((App)Application.Current).GetAppMainPage()?.Detail as NavigationPage;
					case Device.iOS:
					case Device.Android:
					default:
						// Returns null if the main page is not a NavigationPage.
						return (Application.Current?.MainPage as NavigationPage);
				}
			}
			catch
			{
			}
			return (null);
		}
		async Task<PermissionStatus> MyCheckPermissionStatusAsync(Permission p)
		{
			switch (p)
			{
				case Permission.Camera:
					return (await CrossPermissions.Current.CheckPermissionStatusAsync<CameraPermission>());
				case Permission.Photos:
					return (await CrossPermissions.Current.CheckPermissionStatusAsync<PhotosPermission>());
				case Permission.Storage:
					return (await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>());
				default:
					// Only the three permissions used above are mapped, and any other value
					// throws.
					throw new NotSupportedException();
			}
		}
		async Task<PermissionStatus> MyRequestPermissionAsync(Permission p)
		{
			switch (p)
			{
				case Permission.Camera:
					return (await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>());
				case Permission.Photos:
					return (await CrossPermissions.Current.RequestPermissionAsync<PhotosPermission>());
				case Permission.Storage:
					return (await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>());
				default:
					throw new NotSupportedException();
			}
		}
	}
}
