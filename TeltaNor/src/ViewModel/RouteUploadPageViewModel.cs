/*
 * Builds the upload page state for one or more selected routes and runs their upload. The
 * constructors collect the routes, fill the work-generation period picker, and load the saved
 * settings. They then create a RouteUploadModel from the sign-in page's model. Toggling a setting
 * runs a chain of enable checks: update-due-statuses gates generate-work, generate-work gates the
 * period picker, and the picker gates the start/end dates. UpdateControls derives those dates from
 * the chosen period and FirstDayOfWeek, so LoadFirstDayOfWeek must run first for the week periods
 * to use the route's setting. Upload walks the routes on a worker thread, posts progress to the
 * main thread and records routes skipped after cancellation.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
	public class RouteUploadPageViewModel : ViewModelBase
	{
		// -----
		// PRIVATE MEMBER VARIABLE DEFINITIONS
		// -----

		RouteUploadModel m_oModel;
		/// <summary>
		/// Backing flags for the four IsEnabled_ properties; each setter goes through SetProperty
		/// so bound controls are notified.
		/// </summary>
		bool bIsEnabled_GenerateWork;
		bool bIsEnabled_GenPeriodFixed;
		bool bIsEnabled_GenPeriodStart;
		bool bIsEnabled_GenPeriodEnd;
		/// <summary>
		/// Held in memory only: Setting_GenerateWork writes this field, whereas
		/// Setting_UpdateDueStatuses and Setting_GenPeriodFixed read and write AppReg directly.
		/// </summary>
		bool bGenerateWork;
		/// <summary>
		/// Stay at today until UpdateControls picks a fixed period or the user edits them under the
		/// date-range option.
		/// </summary>
		DateTime dtGenPeriodStartValue = DateTime.Today;
		DateTime dtGenPeriodEndValue = DateTime.Today;

		// -----
		// WORK GENERATION PERIODS
		// -----

		public static Guid GenPeriodFixed_Today = Guid.Parse("{7B806ED2-D418-4263-BA40-F2B0A97EB108}");
		/// <summary>
		/// Each constant is the picker value for one period and is the value stored in
		/// AppReg.GenPeriodFixed.
		/// </summary>
		public static Guid GenPeriodFixed_CurrentWeek = Guid.Parse("{4FFEB593-7FF1-4E57-9448-998191C595FF}");
		public static Guid GenPeriodFixed_NextWeek = Guid.Parse("{C7014604-F965-4D36-A69A-8D83695EAB1C}");
		public static Guid GenPeriodFixed_CurrentMonth = Guid.Parse("{1C33400A-7668-4115-AE3B-EBEF00859ABE}");
		public static Guid GenPeriodFixed_NextMonth = Guid.Parse("{B3B974C9-679F-474F-BD3E-398C24D281AE}");
		public static Guid GenPeriodFixed_DateRange = Guid.Parse("{A248D9C2-3EF4-4B22-9787-570B46904F26}");
		/// <summary>
		/// Fallback used when the stored period is empty or matches no picker entry.
		/// </summary>
		public static Guid GenPeriodFixed_Default = GenPeriodFixed_Today;

		// -----
		// CONSTRUCTOR
		// -----

		public RouteUploadPageViewModel(ObservableCollection<RouteViewModel> oRouteList, TransferStatisticsModel oTransferStatisticsModel)
		{
			// Only routes flagged IsSelected are copied; an empty result leaves HasSelectedRoute
			// false.
			foreach (RouteViewModel oRoute in oRouteList)
			{
				if (oRoute.IsSelected)
				{
					SelectedRoutes.Add(oRoute);
				}
			}
			// Must run before the settings below: the enable cascade triggered by
			// Setting_UpdateDueStatuses reads GenPeriodFixed, which this call sets.
			PopulateGenPeriodFixedList();
			bGenerateWork = AppReg.GenerateWork;
			// Writes back the stored value only to run the enable cascade, after bGenerateWork is
			// loaded so the cascade sees it.
			Setting_UpdateDueStatuses = AppReg.UpdateDueStatuses;
			// SigninPage is a property initializer, so it already exists here.
			m_oModel = new RouteUploadModel(SigninPage.Model, oTransferStatisticsModel);
		}

		/// <summary>
		/// Same setup as the list constructor, for a single route that is taken regardless of its
		/// IsSelected flag.
		/// </summary>
		public RouteUploadPageViewModel(RouteViewModel oRoute, TransferStatisticsModel oTransferStatisticsModel)
		{
			SelectedRoutes.Add(oRoute);
			PopulateGenPeriodFixedList();
			bGenerateWork = AppReg.GenerateWork;
			Setting_UpdateDueStatuses = AppReg.UpdateDueStatuses;
			m_oModel = new RouteUploadModel(SigninPage.Model, oTransferStatisticsModel);
		}

		// -----
		// VIEWMODEL PROPERTIES
		// -----

		public DomainSigninPageViewModel SigninPage { get; private set; } = new DomainSigninPageViewModel();
		public string PageTitle { get; private set; } = TeltaNorRes.IDS_PageTitle_RouteUpload;
		public string UpdateDueStatusesTitle { get; private set; } = TeltaNorRes.IDS_Setting_UpdateDueStatuses;
		public string GenerateWorkTitle { get; private set; } = TeltaNorRes.IDS_Setting_GenerateWork;
		public string PickerTitle_GenPeriodFixed { get; private set; } = TeltaNorRes.IDS_PickerTitle_GenPeriodFixed;
		public string PickerTitle_GenPeriodStart { get; private set; } = TeltaNorRes.IDS_PickerTitle_GenPeriodStart;
		public string PickerTitle_GenPeriodEnd { get; private set; } = TeltaNorRes.IDS_PickerTitle_GenPeriodEnd;
		public List<PickerItemViewModel> GenPeriodFixedList { get; private set; } = new List<PickerItemViewModel>();
		/// <summary>
		/// Min and max values leave the date pickers unrestricted.
		/// </summary>
		public DateTime DateTimeLoRange { get; private set; } = DateTime.MinValue;
		public DateTime DateTimeHiRange { get; private set; } = DateTime.MaxValue;
		/// <summary>
		/// Used by Upload to turn the start/end dates into the strings passed to UploadRoute.
		/// </summary>
		public string GenPeriodValueFormat { get; private set; } = "yyyy-MM-dd";
		public ObservableCollection<RouteViewModel> SelectedRoutes { get; private set; } = new ObservableCollection<RouteViewModel>();

		public string ToolbarItemUpload
		{
			get { return "ic_upload_white.png"; }
		}

		public PickerItemViewModel GenPeriodFixed { get; set; }

		/// <summary>
		/// Defaults to Sunday, enum value 0, until LoadFirstDayOfWeek assigns it.
		/// </summary>
		private DayOfWeek FirstDayOfWeek { get; set; }

		public bool IsEnabled_GenerateWork
		{
			get { return bIsEnabled_GenerateWork; }
			private set { SetProperty(ref bIsEnabled_GenerateWork, value, "IsEnabled_GenerateWork"); }
		}

		public bool IsEnabled_GenPeriodFixed
		{
			get { return bIsEnabled_GenPeriodFixed; }
			private set { SetProperty(ref bIsEnabled_GenPeriodFixed, value, "IsEnabled_GenPeriodFixed"); }
		}

		public bool IsEnabled_GenPeriodStart
		{
			get { return bIsEnabled_GenPeriodStart; }
			private set { SetProperty(ref bIsEnabled_GenPeriodStart, value, "IsEnabled_GenPeriodStart"); }
		}

		public bool IsEnabled_GenPeriodEnd
		{
			get { return bIsEnabled_GenPeriodEnd; }
			private set { SetProperty(ref bIsEnabled_GenPeriodEnd, value, "IsEnabled_GenPeriodEnd"); }
		}

		/// <summary>
		/// The setter raises no change notification for itself; it stores the value and recomputes
		/// which dependent controls are enabled.
		/// </summary>
		public bool Setting_UpdateDueStatuses
		{
			get { return AppReg.UpdateDueStatuses; }
			set
			{
				AppReg.UpdateDueStatuses = value;
				EnableControls_ToggledUpdateDueStatuses();
			}
		}

		public bool Setting_GenerateWork
		{
			get { return bGenerateWork; }
			set
			{
				SetProperty(ref bGenerateWork, value, "Setting_GenerateWork");
				EnableControls_ToggledGenerateWork();
			}
		}

		/// <summary>
		/// The setter's enable check reads GenPeriodFixed, not this value, so GenPeriodFixed must
		/// already hold the matching item.
		/// </summary>
		public Guid Setting_GenPeriodFixed
		{
			get { return AppReg.GenPeriodFixed; }
			set
			{
				AppReg.GenPeriodFixed = value;
				EnableControls_SelectedGenPeriodFixed();
			}
		}

		public DateTime GenPeriodStartValue
		{
			get { return dtGenPeriodStartValue; }
			set { SetProperty(ref dtGenPeriodStartValue, value, "GenPeriodStartValue"); }
		}

		public DateTime GenPeriodEndValue
		{
			get { return dtGenPeriodEndValue; }
			set { SetProperty(ref dtGenPeriodEndValue, value, "GenPeriodEndValue"); }
		}

		public TransferStatisticsModel GetUploadStatisticsModel
		{
			get { return m_oModel.UploadStatisticsModel; }
		}

		public bool IsCredentialsBlank
		{
			get { return m_oModel.IsCredentialsBlank; }
		}

		// -----
		// VIEWMODEL DELEGATES
		// -----

		public int NumberOfSelectedRoutes()
		{
			return SelectedRoutes.Count;
		}

		/// <summary>
		/// The default entry is first in the list, so oDefaultItem is found before any break. The
		/// exception fires only if the default Guid is absent from the list.
		/// </summary>
		private void PopulateGenPeriodFixedList()
		{
			GenPeriodFixedList.Add(new PickerItemViewModel(GenPeriodFixed_Today, TeltaNorRes.IDS_GenPeriodFixed_Today));
			GenPeriodFixedList.Add(new PickerItemViewModel(GenPeriodFixed_CurrentWeek, TeltaNorRes.IDS_GenPeriodFixed_CurrentWeek));
			GenPeriodFixedList.Add(new PickerItemViewModel(GenPeriodFixed_NextWeek, TeltaNorRes.IDS_GenPeriodFixed_NextWeek));
			GenPeriodFixedList.Add(new PickerItemViewModel(GenPeriodFixed_CurrentMonth, TeltaNorRes.IDS_GenPeriodFixed_CurrentMonth));
			GenPeriodFixedList.Add(new PickerItemViewModel(GenPeriodFixed_NextMonth, TeltaNorRes.IDS_GenPeriodFixed_NextMonth));
			GenPeriodFixedList.Add(new PickerItemViewModel(GenPeriodFixed_DateRange, TeltaNorRes.IDS_GenPeriodFixed_DateRange));

			Guid oSelectedPeriod = Setting_GenPeriodFixed;
			// A missing stored value is replaced by the default and saved back.
			if (oSelectedPeriod.Equals(Guid.Empty))
			{
				oSelectedPeriod = GenPeriodFixed_Default;
				Setting_GenPeriodFixed = GenPeriodFixed_Default;
			}

			PickerItemViewModel oDefaultItem = null;
			foreach (PickerItemViewModel oItem in GenPeriodFixedList)
			{
				if (oItem.Value is Guid oValue)
				{
					if (GenPeriodFixed_Default.Equals(oValue))
					{
						oDefaultItem = oItem;
					}
					if (oSelectedPeriod.Equals(oValue))
					{
						GenPeriodFixed = oItem;
						break;
					}
				}
			}
			if (GenPeriodFixed == null)
			{
				if (oDefaultItem == null)
				{
					throw new Exception("Default entry not found in work generation period picker.");
				}
				GenPeriodFixed = oDefaultItem;
			}
		}

		/// <summary>
		/// GenPeriodFixed is assigned before the setting because the setting's setter checks enable
		/// state against GenPeriodFixed. UpdateControls then refreshes the dates.
		/// </summary>
		public void SelectedIndexChanged_GenPeriodFixed(Picker pickerCtrl)
		{
			if (pickerCtrl.SelectedItem is PickerItemViewModel oItem)
			{
				GenPeriodFixed = oItem;
				Setting_GenPeriodFixed = (Guid)GenPeriodFixed.Value;
				EnableControls_SelectedGenPeriodFixed();
				UpdateControls();
			}
		}

		/// <summary>
		/// Turning update-due-statuses off also forces generate-work off and disables it, then
		/// re-runs the lower levels of the cascade.
		/// </summary>
		private void EnableControls_ToggledUpdateDueStatuses()
		{
			if (!Setting_UpdateDueStatuses)
			{
				Setting_GenerateWork = false;
			}
			IsEnabled_GenerateWork = Setting_UpdateDueStatuses;
			EnableControls_ToggledGenerateWork();
		}

		private void EnableControls_ToggledGenerateWork()
		{
			IsEnabled_GenPeriodFixed = Setting_GenerateWork;
			EnableControls_SelectedGenPeriodFixed();
		}

		/// <summary>
		/// The start and end pickers are editable only when the period picker is enabled and the
		/// date-range option is chosen. A non-Guid value leaves them unchanged.
		/// </summary>
		private void EnableControls_SelectedGenPeriodFixed()
		{
			if (IsEnabled_GenPeriodFixed)
			{
				if (GenPeriodFixed.Value is Guid oPeriod)
				{
					IsEnabled_GenPeriodStart = oPeriod.Equals(GenPeriodFixed_DateRange);
					IsEnabled_GenPeriodEnd = oPeriod.Equals(GenPeriodFixed_DateRange);
				}
			}
			else
			{
				IsEnabled_GenPeriodStart = false;
				IsEnabled_GenPeriodEnd = false;
			}
		}

		/// <summary>
		/// The date-range option matches no branch, so user-entered dates are kept.
		/// </summary>
		public void UpdateControls()
		{
			if (GenPeriodFixed.Value is Guid oPeriod)
			{
				DateTime dtToday = DateTime.Today;
				// The last weekday is the day before the first, wrapping to Saturday when the week
				// starts on Sunday.
				DayOfWeek eLastDayOfWeek = (FirstDayOfWeek == DayOfWeek.Sunday) ? DayOfWeek.Saturday : FirstDayOfWeek - 1;
				// Adds 7 when the week crosses the Saturday-to-Sunday boundary. With a Monday
				// start, the last day is Sunday (0 < 1), so the shift is 7; with a Sunday start,
				// the last day is Saturday (6), so it is 0.
				int nLastDayShift = (eLastDayOfWeek < FirstDayOfWeek) ? 7 : 0;

				if (oPeriod.Equals(GenPeriodFixed_Today))
				{
					GenPeriodStartValue = dtToday;
					GenPeriodEndValue = dtToday;
				}
				else if (oPeriod.Equals(GenPeriodFixed_CurrentWeek))
				{
					DayOfWeek eToday = dtToday.DayOfWeek;
					// Steps back a week when today falls before the first weekday in enum order.
					// Example with a Monday start and today a Sunday: the shift is 7, the start is
					// -6 days (last Monday) and the end is 0 days (today).
					int nWeekStartShift = (eToday < FirstDayOfWeek) ? 7 : 0;
					// Example with a Monday start and today a Wednesday (3): the start is 1-3 = -2
					// days (Monday) and the end is 0-3+7 = +4 days (Sunday).
					GenPeriodStartValue = dtToday.AddDays((int)FirstDayOfWeek - (int)eToday - nWeekStartShift);
					GenPeriodEndValue = dtToday.AddDays((int)eLastDayOfWeek - (int)eToday + nLastDayShift - nWeekStartShift);
				}
				else if (oPeriod.Equals(GenPeriodFixed_NextWeek))
				{
					DayOfWeek eToday = dtToday.DayOfWeek;
					int nWeekStartShift = (eToday < FirstDayOfWeek) ? 7 : 0;
					// Same as the current week, moved forward 7 days.
					GenPeriodStartValue = dtToday.AddDays(7 + (int)FirstDayOfWeek - (int)eToday - nWeekStartShift);
					GenPeriodEndValue = dtToday.AddDays(7 + (int)eLastDayOfWeek - (int)eToday + nLastDayShift - nWeekStartShift);
				}
				else if (oPeriod.Equals(GenPeriodFixed_CurrentMonth))
				{
					// Moves back to the 1st; for example, on the 17th it adds -16 days. The end is
					// the 1st of the following month minus one day.
					GenPeriodStartValue = dtToday.AddDays(1 - dtToday.Day);
					GenPeriodEndValue = GenPeriodStartValue.AddMonths(1).AddDays(-1);
				}
				else if (oPeriod.Equals(GenPeriodFixed_NextMonth))
				{
					// The 1st of this month plus one month gives the 1st of next month.
					GenPeriodStartValue = dtToday.AddDays(1 - dtToday.Day).AddMonths(1);
					GenPeriodEndValue = GenPeriodStartValue.AddMonths(1).AddDays(-1);
				}
			}
		}

		public bool HasSelectedRoute()
		{
			return SelectedRoutes.Count > 0;
		}

		public async Task<bool> Connect()
		{
			return await m_oModel.Connect();
		}

		public bool DidAnyUploadSucceded()
		{
			return m_oModel.DidAnyUploadSucceded();
		}

		/// <summary>
		/// Stats are cleared first so the summary reflects only this run. Exceptions are logged and
		/// swallowed, so the returned task completes normally even if an upload throws.
		/// </summary>
		public async Task Upload(CancellationToken oCancelToken)
		{
			await Task.Run(async () =>
			{
				try
				{
					m_oModel.UploadStatisticsModel.RouteTransferStatistics.Clear();
					bool bCancelled = false;
					int nRoute = 0;
					int nSelectedRoutes = NumberOfSelectedRoutes();
					foreach (RouteViewModel oRoute in SelectedRoutes)
					{
						// Cancellation is checked before and after each route. Once it is set, the
						// remaining routes are still walked but recorded as Cancelled, with an
						// empty message and zero, without being uploaded.
						if (oCancelToken.IsCancellationRequested)
						{
							bCancelled = true;
						}
						string strDatabase = oRoute.Database;
						string strTitle = oRoute.Title;
						// An unparsable key leaves oRoutePK as Guid.Empty in the cancelled record.
						Guid.TryParse(oRoute.ObjectModel.RoutePK, out Guid oRoutePK);
						nRoute++;

						App oApp = (App)Application.Current;
						if (nSelectedRoutes == 1)
						{
							// The loop runs on a worker thread, so UI notifications are posted to
							// the main thread.
							MainThread.BeginInvokeOnMainThread(() =>
							{
								oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_UploadRoute1));
							});
						}
						else
						{
							// Progress is the fraction finished before this route; for example,
							// route 3 of 4 gives 2/4 = 0.5.
							double dProgress = (double)(nRoute - 1) / nSelectedRoutes;
							string strMessage = string.Format(TeltaNorRes.IDS_WebServiceProgress_UploadRouteN, nRoute, nSelectedRoutes);
							MainThread.BeginInvokeOnMainThread(() =>
							{
								oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(dProgress, strMessage));
							});
						}

						if (bCancelled)
						{
							m_oModel.UploadStatisticsModel.RouteTransferStatistics.Add(new TransferStatisticsModel.TransferStatistics(strDatabase, oRoutePK, strTitle, TransferStatisticsModel.TransferStatistics.RouteTransferState.Cancelled, "", 0L));
						}
						else
						{
							// Dates are sent as formatted strings even when generate-work is off.
							await m_oModel.UploadRoute(oRoute, Setting_UpdateDueStatuses, Setting_GenerateWork, GenPeriodStartValue.ToString(GenPeriodValueFormat), GenPeriodEndValue.ToString(GenPeriodValueFormat));
						}
						if (oCancelToken.IsCancellationRequested)
						{
							bCancelled = true;
						}
					}
				}
				catch (Exception oException)
				{
					App.Logger.LogException(oException);
				}
			});
		}

		/// <summary>
		/// Only the first selected route is read, because the loop returns after its first pass.
		/// With no selected routes, FirstDayOfWeek keeps its current value.
		/// </summary>
		public async Task LoadFirstDayOfWeek()
		{
			foreach (RouteViewModel oRoute in SelectedRoutes)
			{
				FirstDayOfWeek = await Task.Run(() =>
				{
					// Database access is serialized on App.LockDbConn and runs off the UI thread.
					// If the connection is missing or not open, Sunday is returned.
					lock (App.LockDbConn)
					{
						DayOfWeek eFirstDayOfWeek = DayOfWeek.Sunday;
						using (DBConnection oConn = App.OpenRouteDB(oRoute.Folder, false))
						{
							if (oConn != null && oConn.IsOpen())
							{
								try
								{
									eFirstDayOfWeek = m_oModel.LoadFirstDayOfWeek(oConn);
								}
								finally
								{
									// Closed in finally so the connection is released even when
									// the read throws.
									oConn.SafeClose();
								}
							}
						}
						return eFirstDayOfWeek;
					}
				});
				return;
			}
		}

		public async Task LoadWebServiceCredentials()
		{
			// Fills the sign-in fields from secure storage one at a time; the URL comes from
			// AppReg.
			SigninPage.User = await SecureAppStgs.GetWebServiceLogin();
			SigninPage.Password = await SecureAppStgs.GetWebServicePassword();
			SigninPage.Domain = await SecureAppStgs.GetWebServiceDomain();
			SigninPage.WebURL = AppReg.WebServiceUrl;
		}

		public async Task UnInitialize()
		{
			await m_oModel.UnInitialize();
		}
	}
}
