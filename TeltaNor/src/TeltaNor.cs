/*
 * Turns an EnumMCNotifier value into a notifier object and broadcasts typed payloads over
 * Xamarin.Forms MessagingCenter. A caller builds an MCNotifierInfo subclass, whose constructor
 * stamps NotifierType with that class's static NotifierID. The factory uses NotifierType to pick
 * the matching notifier, and that notifier's Notify sends the payload with NotifierID.ToString()
 * as the message name. A subscriber receives a message only if it registers with the same message
 * string, the notifier class as sender type, and the info class as argument type. Each info class
 * and its notifier must therefore agree on the same enum value.
 */
using System;
using Xamarin.Forms;
using TeltaNor.ViewModel;

namespace TeltaNor
{
	/// <summary>
	/// Stateless mapping from notifier kind to notifier instance; it holds no fields, so each call
	/// is independent.
	/// </summary>
	public class MCNotifierFactory
	{
		/// <summary>
		/// Builds a new notifier on every call and caches nothing. Only oInfo.NotifierType is read,
		/// so the info object's runtime class is not checked here. If an info object carries a
		/// NotifierType that belongs to another class, the chosen notifier's Notify later drops it
		/// without sending anything.
		/// </summary>
		public static IMCNotifier GetNotifier(MCNotifierInfo oInfo)
		{
			// Stays null when NotifierType matches no case, so callers must null-check before
			// calling Notify. Dereferencing oInfo throws NullReferenceException if oInfo itself is
			// null.
			IMCNotifier R = null;

			// Cases run one-to-one from enum value to notifier class. Adding a new notifier kind
			// needs a new enum member, info class, notifier class and case here. Without the case,
			// GetNotifier returns null for that kind.
			switch (oInfo.NotifierType)
			{
				case EnumMCNotifier.PointUpdate:
					R = new MCNotifierPointUpdate();
					break;
				case EnumMCNotifier.PickerPageRedraw:
					R = new MCNotifierPickerPageRedraw();
					break;
				case EnumMCNotifier.BarcodeSearch:
					R = new MCNotifierBarcodeSearch();
					break;
				case EnumMCNotifier.BarcodeReading:
					R = new MCNotifierBarcodeReading();
					break;
				case EnumMCNotifier.PageDisplayAlert:
					R = new MCNotifierPageDisplayAlert();
					break;
				case EnumMCNotifier.PointDataExecuteCollect:
					R = new MCNotifierPointDataExecuteCollect();
					break;
				case EnumMCNotifier.PointDataConfirmCollect:
					R = new MCNotifierPointDataConfirmCollect();
					break;
				case EnumMCNotifier.PointDataShowHistory:
					R = new MCNotifierPointDataShowHistory();
					break;
				case EnumMCNotifier.PointDataShowChart:
					R = new MCNotifierPointDataShowChart();
					break;
				case EnumMCNotifier.PointPageLoad:
					R = new MCNotifierPointPageLoad();
					break;
				case EnumMCNotifier.PointDataCollectProgress:
					R = new MCNotifierPointDataCollectProgress();
					break;
				case EnumMCNotifier.PointDataEditNote:
					R = new MCNotifierPointDataEditNote();
					break;
				case EnumMCNotifier.PointLoad:
					R = new MCNotifierPointLoad();
					break;
				case EnumMCNotifier.CancelOperation:
					R = new MCNotifierCancelOperation();
					break;
				case EnumMCNotifier.PopupPageClose:
					R = new MCNotifierPopupPageClose();
					break;
				case EnumMCNotifier.PickerPageUpdate:
					R = new MCNotifierPickerPageUpdate();
					break;
				case EnumMCNotifier.PageClose:
					R = new MCNotifierPageClose();
					break;
				case EnumMCNotifier.DomainSigninPageUpdate:
					R = new MCNotifierDomainSigninPageUpdate();
					break;
				case EnumMCNotifier.PointPageToolbarUpdate:
					R = new MCNotifierPointPageToolbarUpdate();
					break;
				case EnumMCNotifier.EditNotePageUpdate:
					R = new MCNotifierEditNotePageUpdate();
					break;
				case EnumMCNotifier.ExtDocFilenamePageUpdate:
					R = new MCNotifierExtDocFilenamePageUpdate();
					break;
				case EnumMCNotifier.ThermoImagePageUpdate:
					R = new MCNotifierThermoImagePageUpdate();
					break;
				case EnumMCNotifier.PredefinedNotePageUpdate:
					R = new MCNotifierPredefinedNotePageUpdate();
					break;
				case EnumMCNotifier.RouteTransferUpdate:
					R = new MCNotifierRouteTransferUpdate();
					break;
				case EnumMCNotifier.ProgressPageUpdate:
					R = new MCNotifierProgressPageUpdate();
					break;
				case EnumMCNotifier.ProgressMsgPageUpdate:
					R = new MCNotifierProgressMsgPageUpdate();
					break;
				case EnumMCNotifier.RouteHierSearchTargetUpdate:
					R = new MCNotifierRouteHierSearchTargetUpdate();
					break;
				case EnumMCNotifier.RouteHierPageScrollTo:
					R = new MCNotifierRouteHierPageScrollTo();
					break;
				case EnumMCNotifier.RouteHierPageRefresh:
					R = new MCNotifierRouteHierPageRefresh();
					break;
				case EnumMCNotifier.WorkReqPageUpdate:
					R = new MCNotifierWorkReqPageUpdate();
					break;
				case EnumMCNotifier.DataServiceCmd:
					R = new MCNotifierDataServiceCmd();
					break;
				case EnumMCNotifier.PostPageAppearing:
					R = new MCNotifierPostPageAppearing();
					break;
				case EnumMCNotifier.RouteTransferStatistics:
					R = new MCNotifierRouteTransferStatistics();
					break;
				case EnumMCNotifier.ColorPickerPageLaunch:
					R = new MCNotifierColorPickerPageLaunch();
					break;
				case EnumMCNotifier.TemperatureReading:
					R = new MCNotifierTemperatureReading();
					break;
				case EnumMCNotifier.PointShowPopup:
					R = new MCNotifierPointShowPopup();
					break;
				case EnumMCNotifier.PointLeave:
					R = new MCNotifierPointLeave();
					break;
				case EnumMCNotifier.PointShowSkippedNotes:
					R = new MCNotifierPointShowSkippedNotes();
					break;
				case EnumMCNotifier.PointCollectOpen:
					R = new MCNotifierPointCollectOpen();
					break;
				case EnumMCNotifier.DomainSigninInternal:
					R = new MCNotifierDomainSigninInternal();
					break;
				case EnumMCNotifier.RouteCriteria:
					R = new MCNotifierRouteCriteria();
					break;
				// The enum member name and the class name differ here (VibrProcProgress maps to
				// MCNotifierVibrProgress), so a search by name will not pair them.
				case EnumMCNotifier.VibrProcProgress:
					R = new MCNotifierVibrProgress();
					break;
				case EnumMCNotifier.DeviceConnected:
					R = new MCNotifierDeviceConnected();
					break;
				case EnumMCNotifier.StartupChecks:
					R = new MCNotifierStartupChecks();
					break;
				case EnumMCNotifier.StartupChecksUpdate:
					R = new MCNotifierStartupChecksUpdate();
					break;
				case EnumMCNotifier.MobileUsers:
					R = new MCNotifierMobileUsers();
					break;
				case EnumMCNotifier.Log:
					R = new MCNotifierLog();
					break;
				case EnumMCNotifier.InputViewUpdate:
					R = new MCNotifierInputViewUpdate();
					break;
			}

			// Example: an info whose NotifierType is PageClose yields a fresh MCNotifierPageClose;
			// an unlisted value yields null.
			return R;
		}
	}

	/// <summary>
	/// Each info class follows the same pattern: the constructor copies the static NotifierID into
	/// the inherited NotifierType, and the payload properties are read by subscribers on the
	/// receiving side.
	/// </summary>
	public class MCNotifierInfoInputViewUpdate : MCNotifierInfo
	{

		public MCNotifierInfoInputViewUpdate(IInputView oInputView)
		{
			// Setting NotifierType from NotifierID is what lets GetNotifier route this object to
			// MCNotifierInputViewUpdate; leaving it out would leave the inherited value in place.
			NotifierType = NotifierID;
			InputView = oInputView;
		}

		public IInputView InputView { get; private set; }

		/// <summary>
		/// The static property hides the inherited NotifierID through new. Reading it through this
		/// class name gives InputViewUpdate, whatever the base class holds. Because the setter is
		/// protected, derived classes could change it, and that would change the message string for
		/// every sender and subscriber at once.
		/// </summary>
		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.InputViewUpdate;
	}


	public class MCNotifierInputViewUpdate : IMCNotifier
	{
		/// <summary>
		/// Both senders and receivers rely on the message name being the enum member's name, as
		/// produced by ToString.
		/// </summary>
		public void Notify(MCNotifierInfo oArg)
		{
			// The as-then-is pattern fails for null and for any other info type, in which case
			// nothing is sent and no error is raised. The notifier itself is passed as sender, so
			// subscribers must use MCNotifierInputViewUpdate as their sender type.
			if (oArg as MCNotifierInfoInputViewUpdate is MCNotifierInfoInputViewUpdate oInfo)
				MessagingCenter.Send(this, MCNotifierInfoInputViewUpdate.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Carries either a log line or a flush request; IsFlushing tells the receiver which of the two
	/// it got.
	/// </summary>
	public class MCNotifierInfoLog : MCNotifierInfo
	{

		public string LogMessage { get; private set; } = String.Empty;

		/// <summary>
		/// Builds an ordinary log entry: IsFlushing is always false, and IsError marks error lines.
		/// </summary>
		public MCNotifierInfoLog(string strLogMsg, bool bError)
		{
			NotifierType = NotifierID;
			LogMessage = strLogMsg;
			IsError = bError;
			IsFlushing = false;
		}

		/// <summary>
		/// Builds a flush marker with an empty message and IsError false. The bIsFlushing argument
		/// is ignored, so IsFlushing is true even when false is passed.
		/// </summary>
		public MCNotifierInfoLog(bool bIsFlushing)
		{
			NotifierType = NotifierID;
			LogMessage = String.Empty;
			IsError = false;
			IsFlushing = true;
		}


		public bool IsError { get; private set; }
		public bool IsFlushing { get; private set; }

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.Log;
	}

	public class MCNotifierLog : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoLog is MCNotifierInfoLog oInfo)
				MessagingCenter.Send(this, MCNotifierInfoLog.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Unlike most info classes, the payload here is a settable MyAction rather than a constructor
	/// argument.
	/// </summary>
	public class MCNotifierInfoMobileUsers : MCNotifierInfo
	{

		public enum Action
		{
			None,
			RetrievedMobileUsers,
			ModifiedUser,
			DeletedUser
		}

		/// <summary>
		/// Defaults to None, the first enum member, until a caller assigns it after construction.
		/// </summary>
		public Action MyAction { get; set; }

		public MCNotifierInfoMobileUsers()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.MobileUsers;
	}

	public class MCNotifierMobileUsers : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoMobileUsers is MCNotifierInfoMobileUsers oInfo)
				MessagingCenter.Send(this, MCNotifierInfoMobileUsers.NotifierID.ToString(), oInfo);
		}
	}



	/// <summary>
	/// The payload is optional: LaunchersGuid is set after construction and stays null if no caller
	/// assigns it.
	/// </summary>
	public class MCNotifierInfoPageClose : MCNotifierInfo
	{
		public MCNotifierInfoPageClose()
		{
			NotifierType = NotifierID;
		}

		/// <summary>
		/// Nullable, so receivers need to handle the null case separately from any Guid value.
		/// </summary>
		public Guid? LaunchersGuid { get; set; } = null;

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PageClose;
	}

	public class MCNotifierPageClose : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPageClose is MCNotifierInfoPageClose oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPageClose.NotifierID.ToString(), oInfo);
		}
	}


	/// <summary>
	/// The two constructors mark whether the receiver should show a one-button alert or a
	/// two-button question.
	/// </summary>
	public class MCNotifierInfoPageDisplayAlert : MCNotifierInfo
	{
		/// <summary>
		/// One-button form: Accept keeps its empty-string default and NeedAnswer stays false.
		/// </summary>
		public MCNotifierInfoPageDisplayAlert(string strTitle, string strMessage, string strCancel)
		{
			NotifierType = NotifierID;
			Title = strTitle;
			Message = strMessage;
			Cancel = strCancel;
		}
		/// <summary>
		/// Two-button form: NeedAnswer is set true, which is the only way it ever becomes true.
		/// </summary>
		public MCNotifierInfoPageDisplayAlert(string strTitle, string strMessage, string strAccept, string strCancel)
		{
			NotifierType = NotifierID;
			Title = strTitle;
			Message = strMessage;
			Accept = strAccept;
			Cancel = strCancel;
			NeedAnswer = true;
		}

		public string Title { get; protected set; } = String.Empty;
		public string Message { get; protected set; } = String.Empty;
		public string Accept { get; protected set; } = String.Empty;
		public string Cancel { get; protected set; } = String.Empty;
		public bool NeedAnswer { get; protected set; } = false;

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PageDisplayAlert;
	}

	public class MCNotifierPageDisplayAlert : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPageDisplayAlert is MCNotifierInfoPageDisplayAlert oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPickerPageRedraw : MCNotifierInfo
	{
		public MCNotifierInfoPickerPageRedraw()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PickerPageRedraw;
	}

	public class MCNotifierPickerPageRedraw : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPickerPageRedraw is MCNotifierInfoPickerPageRedraw oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPickerPageRedraw.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Reports a picker result back together with caller-supplied identity and context values.
	/// </summary>
	public class MCNotifierInfoPickerPageUpdate : MCNotifierInfo
	{

		public enum EnumReturnCode { Cancel, OK };

		/// <summary>
		/// Data, CallerID and CallerData are stored as given, typed only as object, so receivers
		/// must cast them and may get null.
		/// </summary>
		public MCNotifierInfoPickerPageUpdate(EnumReturnCode enReturnCode, object oData, object oCallerID, object oCallerData)
		{
			NotifierType = NotifierID;
			ReturnCode = enReturnCode;
			Data = oData;
			CallerID = oCallerID;
			CallerData = oCallerData;
		}
		public object Data { get; protected set; }  
		public object CallerID { get; protected set; }
		public object CallerData { get; protected set; }
		public EnumReturnCode ReturnCode  { get; protected set; }

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PickerPageUpdate;
	}

	public class MCNotifierPickerPageUpdate : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPickerPageUpdate is MCNotifierInfoPickerPageUpdate oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPointCollectOpen : MCNotifierInfo
	{
		public MCNotifierInfoPointCollectOpen()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointCollectOpen;
	}

	public class MCNotifierPointCollectOpen : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointCollectOpen is MCNotifierInfoPointCollectOpen oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointCollectOpen.NotifierID.ToString(), oInfo);
		}
	}


	/// <summary>
	/// Holds a single progress text for the collect operation.
	/// </summary>
	public class MCNotifierInfoPointDataCollectProgress : MCNotifierInfo
	{

		public string Message { get; protected set; } = String.Empty;

		public MCNotifierInfoPointDataCollectProgress(string strMessage)
		{
			NotifierType = NotifierID;
			Message = strMessage;
		}
		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointDataCollectProgress;
	}

	/// <summary>
	/// This notifier is internal, unlike its siblings, so code outside the assembly cannot name it
	/// as a subscriber sender type.
	/// </summary>
	internal class MCNotifierPointDataCollectProgress : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointDataCollectProgress is MCNotifierInfoPointDataCollectProgress oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointDataCollectProgress.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPointDataConfirmCollect : MCNotifierInfo
	{
		public MCNotifierInfoPointDataConfirmCollect(string strTitle, string strPrompt)
		{
			NotifierType = NotifierID;
			Title = strTitle;
			Prompt = strPrompt;
		}

		public string Title { get; protected set; } = String.Empty;
		public string Prompt { get; protected set; } = String.Empty;

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointDataConfirmCollect;
	}

	public class MCNotifierPointDataConfirmCollect : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointDataConfirmCollect is MCNotifierInfoPointDataConfirmCollect oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointDataConfirmCollect.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPointDataEditNote : MCNotifierInfo
	{
		public MCNotifierInfoPointDataEditNote(string strNote)
		{
			NotifierType = NotifierID;
			Note = strNote;
		}

		public string Note { get; protected set; } = String.Empty;

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointDataEditNote;
	}

	public class MCNotifierPointDataEditNote : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointDataEditNote is MCNotifierInfoPointDataEditNote oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointDataEditNote.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Carries the user's yes/no or OK/cancel answer for running a collect.
	/// </summary>
	public class MCNotifierInfoPointDataExecuteCollect : MCNotifierInfo
	{

		/// <summary>
		/// No and Yes are aliases: No equals Cancel (0) and Yes equals OK (1). Comparisons treat
		/// the paired names as identical, and ToString on an aliased value may print either name.
		/// </summary>
		public enum EnumReturnCode { Cancel, OK, No = Cancel, Yes = OK };

		public MCNotifierInfoPointDataExecuteCollect(EnumReturnCode enReturnCode)
		{
			NotifierType = NotifierID;
			ReturnCode = enReturnCode;
		}
		public EnumReturnCode ReturnCode { get; protected set; }

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointDataExecuteCollect;
	}

	public class MCNotifierPointDataExecuteCollect : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointDataExecuteCollect is MCNotifierInfoPointDataExecuteCollect oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointDataExecuteCollect.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Passes a view model as a plain object; the receiver must cast it to the type it expects.
	/// </summary>
	public class MCNotifierInfoPointDataShowChart : MCNotifierInfo
	{
		/// <summary>
		/// Whatever is passed, including null, is stored as ViewModel unchanged.
		/// </summary>
		public MCNotifierInfoPointDataShowChart(Object oViewNodel)
		{
			NotifierType = NotifierID;
			ViewModel = oViewNodel;
		}
		public Object ViewModel { get; protected set; }
		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointDataShowChart;
	}

	public class MCNotifierPointDataShowChart : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointDataShowChart is MCNotifierInfoPointDataShowChart oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointDataShowChart.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPointDataShowHistory : MCNotifierInfo
	{
		public MCNotifierInfoPointDataShowHistory(Object oViewNodel)
		{
			NotifierType = NotifierID;
			ViewModel = oViewNodel;
		}
		public Object ViewModel { get; protected set; }
		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointDataShowHistory;
	}

	public class MCNotifierPointDataShowHistory : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointDataShowHistory is MCNotifierInfoPointDataShowHistory oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointDataShowHistory.NotifierID.ToString(), oInfo);
		}
	}


	/// <summary>
	/// Reports whether the point page should be left or kept, plus the toolbar action that
	/// triggered it and optional data.
	/// </summary>
	public class MCNotifierInfoPointLeave : MCNotifierInfo
	{
		/// <summary>
		/// OK is an alias of Leave (both 0), so a result built with OK compares equal to Leave.
		/// </summary>
		public enum EnumResultCode { Leave, Stay, OK = Leave };

		/// <summary>
		/// Only eResult is required. The toolbar action defaults to Close and the data defaults to
		/// null.
		/// </summary>
		public MCNotifierInfoPointLeave(EnumResultCode eResult, PointPageViewModel.EnumToolbarItemPriority eToolbarAction = PointPageViewModel.EnumToolbarItemPriority.Close, object oData = null)
		{
			NotifierType = NotifierID;
			ResultCode = eResult;
			ToolbarAction = eToolbarAction;
			Data = oData;
		}

		/// <summary>
		/// The only constructor always assigns this property, so the Stay initializer never
		/// survives construction. The same holds for ToolbarAction's Close initializer.
		/// </summary>
		public EnumResultCode ResultCode { get; private set; } = EnumResultCode.Stay;
		public PointPageViewModel.EnumToolbarItemPriority ToolbarAction { get; private set; } = PointPageViewModel.EnumToolbarItemPriority.Close;
		public object Data { get; protected set; }
		
		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointLeave;
	}

	public class MCNotifierPointLeave : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointLeave is MCNotifierInfoPointLeave oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointLeave.NotifierID.ToString(), oInfo);
		}
	}


	public class MCNotifierInfoPointLoad : MCNotifierInfo
	{
		public MCNotifierInfoPointLoad()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointLoad;
	}

	public class MCNotifierPointLoad : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointLoad is MCNotifierInfoPointLoad oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointLoad.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPointPageLoad : MCNotifierInfo
	{
		public MCNotifierInfoPointPageLoad()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointPageLoad;
	}

	public class MCNotifierPointPageLoad : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointPageLoad is MCNotifierInfoPointPageLoad oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointPageLoad.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPointPageToolbarUpdate : MCNotifierInfo
	{
		public MCNotifierInfoPointPageToolbarUpdate()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointPageToolbarUpdate;
	}

	public class MCNotifierPointPageToolbarUpdate : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointPageToolbarUpdate is MCNotifierInfoPointPageToolbarUpdate oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointPageToolbarUpdate.NotifierID.ToString(), oInfo);
		}
	}


	/// <summary>
	/// Names which popup the point page should open; None is the enum's zero value.
	/// </summary>
	public class MCNotifierInfoPointShowPopup : MCNotifierInfo
	{
		/// <summary>
		/// None, Instruction and Image are 0, 1 and 2; the constructor accepts any value, including
		/// undefined casts.
		/// </summary>
		public enum EnumPopupPageID { None, Instruction, Image };

		public MCNotifierInfoPointShowPopup(EnumPopupPageID nPopupPageID)
		{
			NotifierType = NotifierID;
			PopupPageID = nPopupPageID;
		}
		public EnumPopupPageID PopupPageID { get; private set; }

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointShowPopup;
	}

	public class MCNotifierPointShowPopup : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointShowPopup is MCNotifierInfoPointShowPopup oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointShowPopup.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Passes caller identity and data as plain objects for the skipped-notes display.
	/// </summary>
	public class MCNotifierInfoPointShowSkippedNotes : MCNotifierInfo
	{
		public MCNotifierInfoPointShowSkippedNotes(Object oCallerID, Object oData)
		{
			NotifierType = NotifierID;
			CallerID = oCallerID;
			Data = oData;
		}
		public Object CallerID { get; protected set; }
		public Object Data { get; protected set; }
		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointShowSkippedNotes;
	}

	public class MCNotifierPointShowSkippedNotes : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointShowSkippedNotes is MCNotifierInfoPointShowSkippedNotes oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointShowSkippedNotes.NotifierID.ToString(), oInfo);
		}
	}


	/// <summary>
	/// Has no payload; the message itself is the signal, so subscribers only act on its arrival.
	/// </summary>
	public class MCNotifierInfoPointUpdate : MCNotifierInfo
	{
		public MCNotifierInfoPointUpdate()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PointUpdate;
	}


	/// <summary>
	/// Sends only when oArg really is an MCNotifierInfoPointUpdate; other types and null are
	/// ignored.
	/// </summary>
	public class MCNotifierPointUpdate : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPointUpdate is MCNotifierInfoPointUpdate oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPointUpdate.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPopupPageClose : MCNotifierInfo
	{


		public MCNotifierInfoPopupPageClose()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PopupPageClose;
	}

	public class MCNotifierPopupPageClose : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPopupPageClose is MCNotifierInfoPopupPageClose oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPopupPageClose.NotifierID.ToString(), oInfo);
		}
	}

	public class MCNotifierInfoPostPageAppearing : MCNotifierInfo
	{
		public MCNotifierInfoPostPageAppearing()
		{
			NotifierType = NotifierID;
		}

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PostPageAppearing;
	}

	public class MCNotifierPostPageAppearing : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPostPageAppearing is MCNotifierInfoPostPageAppearing oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Carries one note string. A null constructor argument overrides the empty-string default, so
	/// receivers may see null.
	/// </summary>
	public class MCNotifierInfoPredefinedNotePageUpdate : MCNotifierInfo
	{
		public MCNotifierInfoPredefinedNotePageUpdate(string strNote)
		{
			NotifierType = NotifierID;
			Note = strNote;
		}

		public string Note { get; protected set; } = String.Empty;


		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.PredefinedNotePageUpdate;
	}

	public class MCNotifierPredefinedNotePageUpdate : IMCNotifier
	{
		public void Notify(MCNotifierInfo oArg)
		{
			if (oArg as MCNotifierInfoPredefinedNotePageUpdate is MCNotifierInfoPredefinedNotePageUpdate oInfo)
				MessagingCenter.Send(this, MCNotifierInfoPredefinedNotePageUpdate.NotifierID.ToString(), oInfo);
		}
	}

	/// <summary>
	/// Signals the progress message page; the return code can only ever be Close.
	/// </summary>
	public class MCNotifierInfoProgressMsgPageUpdate : MCNotifierInfo
	{

		/// <summary>
		/// Close is the single member (value 0), so ReturnCode always equals Close unless a caller
		/// casts another integer.
		/// </summary>
		public enum EnumReturnCode { Close };

		/// <summary>
		/// The default argument lets callers omit the code entirely, and the result is the same as
		/// passing Close.
		/// </summary>
		public MCNotifierInfoProgressMsgPageUpdate(EnumReturnCode enReturnCode = EnumReturnCode.Close)
		{
			NotifierType = NotifierID;
			ReturnCode = enReturnCode;
		}

		public EnumReturnCode ReturnCode { get; protected set; }

		public static new EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.ProgressMsgPageUpdate;
	}
}
