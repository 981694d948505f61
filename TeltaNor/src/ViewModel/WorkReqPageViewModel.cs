namespace TeltaNor.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Threading.Tasks;
	using System.Windows.Input;
	using TeltaNor.Model;
	using TeltaNor.Resources.RESX;
	using TeltaNor.Service;
	using TeltaNor.Utility;
	using SkiaSharp;
	using Xamarin.Forms;

	/// <summary>
	/// WorkReq view model.
	/// </summary>
	public class WorkReqPageViewModel : ViewModelBase
	{
		/// <summary>
		/// WorkReq model instance.
		/// </summary>
		private tblWorkReqModel m_oModel;

		/// <summary>
		/// Gets or sets OK button tapped command.
		/// </summary>
		public ICommand OKTappedCommand { get; private set; }

		/// <summary>
		/// Gets or sets Cancel button tapped command.
		/// </summary>
		public ICommand CancelTappedCommand { get; private set; }

		/// <summary>
		/// Collection of priority picker items.
		/// </summary>
		private List<PickerItemViewModel> m_oListPriorityItem = new List<PickerItemViewModel>();

		/// <summary>
		/// Picker item view model selected.
		/// </summary>
		private PickerItemViewModel m_oSelectedPriorityItem;

		/// <summary>
		/// Test color.
		/// </summary>
		private Color? m_crTestColor = Color.GhostWhite;

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkReqPageViewModel"/> class.
		/// </summary>
		/// <param name="oModel">WorkReq model.</param>
		public WorkReqPageViewModel(tblWorkReqModel oModel)
		{
			this.Model = oModel;

			// Missing dates default to today, so the date pickers never start from an empty value
			// and the Required and Available getters agree with the model.
			if (!this.Model.datRequired.HasValue)
			{
				this.Model.datRequired = DateTime.Today;
			}

			if (!this.Model.datAvailable.HasValue)
			{
				this.Model.datAvailable = DateTime.Today;
			}

			this.OKTappedCommand = new Command(this.OnOK);
			this.CancelTappedCommand = new Command(this.OnCancel);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkReqPageViewModel"/> class.
		/// </summary>
		/// <param name="oRouteModel">tblRouteModel instance.</param>
		public WorkReqPageViewModel(tblRouteModel oRouteModel)
		{
			this.Model = new tblWorkReqModel();

			App oApp = (App)Application.Current;

			// An empty primary key marks a request that is not yet stored; OnDelete treats it as
			// nothing to delete.
			this.Model.gPK = Guid.Empty;
			this.Model.gObj = oRouteModel.gObj;
			this.Model.gTargetType = oRouteModel.gObjType;
			this.Model.szTargetID = oRouteModel.szID;
			this.Model.szTargetDesc = oRouteModel.szDescription;
			this.Model.szTargetBarCode = oRouteModel.szBarcode;
			// With no current user, szUserID is empty and Validate fails unless OnOK can fill it
			// from a user set later.
			this.Model.szUserID = oApp.User == null ? string.Empty : oApp.User.CollectedBy;
			this.Model.datRequired = DateTime.Today;
			this.Model.datAvailable = DateTime.Today;

			this.OKTappedCommand = new Command(this.OnOK);
			this.CancelTappedCommand = new Command(this.OnCancel);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkReqPageViewModel"/> class.
		/// </summary>
		/// <param name="gTarget">Target object GUID.</param>
		/// <param name="strTargetID">Target object ID.</param>
		/// <param name="strTargetDesc">Target object description.</param>
		public WorkReqPageViewModel(Guid gTarget, string strTargetID, string strTargetDesc)
		{
			this.Model = new tblWorkReqModel();

			App oApp = (App)Application.Current;

			this.Model.gPK = Guid.Empty;
			this.Model.gObj = gTarget;
			// This overload sets no target type or barcode, unlike the constructor that takes a
			// route model.
			this.Model.szTargetID = strTargetID;
			this.Model.szTargetDesc = strTargetDesc;
			this.Model.szUserID = oApp.User == null ? string.Empty : oApp.User.CollectedBy;
			this.Model.datRequired = DateTime.Today;
			this.Model.datAvailable = DateTime.Today;

			this.OKTappedCommand = new Command(this.OnOK);
			this.CancelTappedCommand = new Command(this.OnCancel);
		}

		/// <summary>
		/// Load info.
		/// </summary>
		public void Load()
		{
			// Priority
			Dictionary<short, Guid> dcMapPriority = TeltaNor.Utility.DbResourceUtility.GetMapPriority();

			// Each priority from the resource map becomes a picker item; the one matching the
			// model's stored priority is selected, which writes the same value back through
			// Priority.
			foreach (var kvp in dcMapPriority)
			{
				Guid gID = kvp.Value;

				PickerItemViewModel oItem = new PickerItemViewModel(gID, TeltaNor.Utility.DbResourceUtility.GetResourceString(gID));
				this.PriorityItems.Add(oItem);

				// A null Priority or a priority missing from the map leaves no item selected, and
				// the stored value is kept.
				if (gID == this.Priority)
				{
					this.SelectedPriorityItem = oItem;
				}
			}
		}

		/// <summary>
		/// Gets PageTitle string from resource: IDS_WorkReqPage_Title.
		/// </summary>
		public string PageTitle
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReqPage_Title;
			}
		}

		/// <summary>
		/// Gets or sets Model instance.
		/// </summary>
		public tblWorkReqModel Model
		{
			get
			{
				return this.m_oModel;
			}

			set
			{
				this.SetProperty(ref this.m_oModel, value, nameof(this.Model));
			}
		}

		/// <summary>
		/// Gets or sets the model primary key
		/// </summary>
		public Guid PK
		{
			get
			{
				return this.m_oModel.gPK;
			}

			// The model's fields are written directly, so only the named property raises a
			// notification, not Model.
			set
			{
				this.m_oModel.gPK = value;
				this.SetPropertyNotify(nameof(this.PK));
			}
		}

		/// <summary>
		/// Gets Header string which is the target's ID + Description
		/// </summary>
		public string Header
		{
			get
			{
				return this.m_oModel.szTargetID + " " + this.m_oModel.szTargetDesc;
			}
		}

		/// <summary>
		/// Gets or sets WorkID.
		/// </summary>
		public string WorkID
		{
			get
			{
				return this.m_oModel.szWorkID;
			}

			set
			{
				this.m_oModel.szWorkID = value;
				this.SetPropertyNotify(nameof(this.WorkID));
			}
		}

		/// <summary>
		/// Gets or sets WorkDesc.
		/// </summary>
		public string WorkDesc
		{
			get
			{
				return this.m_oModel.szWorkDesc;
			}

			set
			{
				this.m_oModel.szWorkDesc = value;
				this.SetPropertyNotify(nameof(this.WorkDesc));
			}
		}

		/// <summary>
		/// Gets LabelDescription string from resource: IDS_WorkReq_Description.
		/// </summary>
		public string LabelDescription
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Description;
			}
		}

		/// <summary>
		/// Gets or sets Required.
		/// </summary>
		public DateTime Required
		{
			get
			{
				// The model's date is nullable, while the picker needs a value, so a null is shown
				// as today without being stored.
				if (!this.m_oModel.datRequired.HasValue)
				{
					return DateTime.Today;
				}
				else
				{
					return (DateTime)this.m_oModel.datRequired;
				}
			}

			set
			{
				this.m_oModel.datRequired = value;
				this.SetPropertyNotify(nameof(this.Required));
			}
		}

		/// <summary>
		/// Gets LabelRequired from resource.
		/// </summary>
		public string LabelRequired
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Required;
			}
		}

		/// <summary>
		/// Gets or sets Available.
		/// </summary>
		public DateTime Available
		{
			get
			{
				if (!this.m_oModel.datAvailable.HasValue)
				{
					return DateTime.Today;
				}
				else
				{
					return (DateTime)this.m_oModel.datAvailable;
				}
			}

			set
			{
				this.m_oModel.datAvailable = value;
				this.SetPropertyNotify(nameof(this.Available));
			}
		}

		/// <summary>
		/// Gets LabelAvailable from resource.
		/// </summary>
		public string LabelAvailable
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Available;
			}
		}

		/// <summary>
		/// Gets Uploaded string.
		/// </summary>
		public string Uploaded
		{
			get
			{
				if (!this.m_oModel.dtUploaded.HasValue)
				{
					return string.Empty;
				}
				else
				{
					// Seconds are kept so the upload time can be told apart from other times on
					// the same day.
					return this.m_oModel.dtUploaded.Value.ToString("yyyy-MM-dd HH:mm:ss");
				}
			}
		}

		/// <summary>
		/// Gets bool value indicating whether item is uploaded.
		/// </summary>
		public bool IsUploaded
		{
			get
			{
				//// Check if upload date is null.  If uploaded, then the value is not null, and thus is uploaded.
				return this.m_oModel.dtUploaded.HasValue;
			}
		}

		/// <summary>
		/// Gets bool value indicating whether item is editable.
		/// </summary>
		public bool IsEditable
		{
			get
			{
				//// Check if upload date is null.  If uploaded, then the value is not null, and thus is uploaded.  NOT uploaded item is editable.
				return !this.IsUploaded;
			}
		}

		/// <summary>
		/// Gets Uploaded ResourceID.
		/// </summary>
		public string UploadedResourceID
		{
			get
			{
				// The icon comes from the upload state alone: an uploaded request shows the
				// uploaded icon and is read only.
				if (!this.IsUploaded)
				{
					return UtilitySkia.GetNotUploadedSvg();
				}
				else
				{
					return UtilitySkia.GetUploadedSvg();
				}
			}
		}

		/// <summary>
		/// Gets or sets collection of PickerItem for priority items.
		/// </summary>
		public List<PickerItemViewModel> PriorityItems
		{
			get
			{
				return this.m_oListPriorityItem;
			}

			set
			{
				this.SetProperty(ref this.m_oListPriorityItem, value, nameof(this.PriorityItems));
			}
		}

		/// <summary>
		/// Gets or sets SelectedPriorityItem.
		/// </summary>
		public PickerItemViewModel SelectedPriorityItem
		{
			get
			{
				return this.m_oSelectedPriorityItem;
			}

			set
			{
				this.m_oSelectedPriorityItem = value;

				// A non-Guid value or a null item clears Priority, which the list later shows as
				// the text for Guid.Empty.
				if ((value != null) && (value.Value is Guid))
				{
					Guid guid = (Guid)value.Value;
					this.Priority = guid;
				}
				else
				{
					this.Priority = null;
				}

				this.SetPropertyNotify(nameof(this.SelectedPriorityItem));
			}
		}

		/// <summary>
		/// Gets or sets Priority GUID value
		/// </summary>
		public Guid? Priority
		{
			get
			{
				return this.m_oModel.gPriority;
			}

			set
			{
				this.m_oModel.gPriority = value;
				this.SetPropertyNotify(nameof(this.Priority));
			}
		}

		/// <summary>
		/// Gets LabelPriority string from resource: IDS_WorkReq_Priority.
		/// </summary>
		public string LabelPriority
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Priority;
			}
		}

		/// <summary>
		/// Gets TitlePriority string, which is empty.
		/// </summary>
		public string TitlePriority
		{
			//// No native title support for Picker.  Unvavailable on UWP.
			get
			{
				// An empty title is returned on purpose, since the picker title is not shown on
				// every platform.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets or sets UserID.
		/// </summary>
		public string UserID
		{
			get
			{
				return this.m_oModel.szUserID;
			}

			set
			{
				this.m_oModel.szUserID = value;
				this.SetPropertyNotify(nameof(this.UserID));
			}
		}

		/// <summary>
		/// Gets LabelUserID from resource.
		/// </summary>
		public string LabelUserID
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_User;
			}
		}

		/// <summary>
		/// Gets or sets Contact.
		/// </summary>
		public string Contact
		{
			get
			{
				return this.m_oModel.szContact;
			}

			set
			{
				this.m_oModel.szContact = value;
				this.SetPropertyNotify(nameof(this.Contact));
			}
		}

		/// <summary>
		/// Gets LabelContact from resource.
		/// </summary>
		public string LabelContact
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Contact;
			}
		}

		/// <summary>
		/// Gets or sets Title.
		/// </summary>
		public string Title
		{
			get
			{
				return this.m_oModel.szTitle;
			}

			set
			{
				this.m_oModel.szTitle = value;
				this.SetPropertyNotify(nameof(this.Title));
			}
		}

		/// <summary>
		/// Gets LabelTitle from resource.
		/// </summary>
		public string LabelTitle
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Title;
			}
		}

		/// <summary>
		/// Gets or sets Phone.
		/// </summary>
		public string Phone
		{
			get
			{
				return this.m_oModel.szPhone;
			}

			set
			{
				this.m_oModel.szPhone = value;
				this.SetPropertyNotify(nameof(this.Phone));
			}
		}

		/// <summary>
		/// Gets LabelPhone from resource.
		/// </summary>
		public string LabelPhone
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Phone;
			}
		}

		/// <summary>
		/// Gets or sets Email.
		/// </summary>
		public string Email
		{
			get
			{
				return this.m_oModel.szEMail;
			}

			set
			{
				this.m_oModel.szEMail = value;
				this.SetPropertyNotify(nameof(this.Email));
			}
		}

		/// <summary>
		/// Gets LabelEmail from resource.
		/// </summary>
		public string LabelEmail
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Email;
			}
		}

		/// <summary>
		/// Gets or sets Note.
		/// </summary>
		public string Note
		{
			get
			{
				return this.m_oModel.szNote;
			}

			set
			{
				this.m_oModel.szNote = value;
				this.SetPropertyNotify(nameof(this.Note));
			}
		}

		/// <summary>
		/// Gets LabelNote from resource.
		/// </summary>
		public string LabelNote
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReq_Note;
			}
		}

		/// <summary>
		/// Gets Cancel string from resource: IDS_Cancel.
		/// </summary>
		public string Cancel
		{
			get
			{
				// The button captions are upper-cased with the current culture.
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_Cancel.ToUpper();
			}
		}

		/// <summary>
		/// Gets OK string from resource: IDS_OK.
		/// </summary>
		public string OK
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK.ToUpper();
			}
		}

		/// <summary>
		/// Gets error message string built during the OK event handling, when data fails validation.
		/// </summary>
		public string ErrorMsg
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets Cancel button image.
		/// </summary>
		public string CancelButtonImage
		{
			get
			{
				return Constant.IconBtnCancel;
			}
		}

		/// <summary>
		/// Gets CommandGrid column index for Cancel button.
		/// </summary>
		public int CancelButtonColumn
		{
			get
			{
				// Column 2 is used when the request is uploaded, column 1 otherwise, which matches
				// how the layout shifts with IsEditable.
				if (this.IsUploaded)
				{
					return 2;
				}
				else
				{
					return 1;
				}
			}
		}

		/// <summary>
		/// Gets OK button image.
		/// </summary>
		public string OKButtonImage
		{
			get
			{
				return Constant.IconBtnOkay;
			}
		}

		/// <summary>
		/// Delete specified model.
		/// </summary>
		/// <returns>Returns true when success; otherwise false.</returns>
		public async Task<bool> OnDelete()
		{
			bool bRet = false;

			// A request that was never stored counts as deleted, so the pages are still told to
			// update and close.
			if (Guid.Empty == this.Model.gPK)
			{
				// Old or non-existent (should never be the case).  Do nothing except return true.
				bRet = true;
			}
			else
			{
				bRet = await Task.Run(() =>
				{
					lock (App.LockDbConn)
					{
						bool bRetDelete = false;

						using (DBConnection oDb = App.OpenRouteDB(AppReg.RouteFolder))
						{
							if (oDb != null && oDb.IsOpen())
							{
								try
								{
									bRetDelete = WorkReqModel.DeleteWorkReq(oDb, this.Model);
								}
								finally
								{
									oDb.SafeClose();
								}
							}
						}

						return bRetDelete;
					}
				});
			}

			// Both notices are sent only after success: the list page refreshes first, then the
			// page closes. A failed delete leaves the page open.
			if (bRet)
			{
				//// Notify WorkReqPage.
				App oApp = (App)Application.Current;
				oApp.OnMessagingCenterNotify(new MCNotifierInfoWorkReqPageUpdate(MCNotifierInfoWorkReqPageUpdate.EnumReturnCode.OK));

				//// Notify MWPage to close
				oApp.OnMessagingCenterNotify(new MCNotifierInfoPageClose());
			}

			return bRet;
		}

		/// <summary>
		/// Event handler for OK button press.
		/// </summary>
		public async void OnOK()
		{
			App oApp = (App)Application.Current;

			// The current user, when present, replaces the stored user ID before validation, so an
			// edited request is saved under whoever taps OK.
			string strUserID = oApp.User != null ? oApp.User.CollectedBy : null;
			if (!string.IsNullOrEmpty(strUserID))
			{
				this.Model.szUserID = strUserID;
			}

			if (this.Validate())
			{
				// This database access takes App.LockDbConn, like the reads and deletes, so
				// it does not overlap with them.
				bool bRet = await Task.Run(() =>
				{
					lock (App.LockDbConn)
					{
						bool bRetUpdate = false;

						using (DBConnection oDb = App.OpenRouteDB(AppReg.RouteFolder))
						{
							if (oDb != null && oDb.IsOpen())
							{
								try
								{
									bRetUpdate = WorkReqModel.UpdateWorkReq(oDb, this.Model);
								}
								finally
								{
									oDb.SafeClose();
								}
							}
						}

						return bRetUpdate;
					}
				});

				// A failed save sends no notice, so the page stays open without an alert.
				if (bRet)
				{
					//// Notify WorkReqPage.
					oApp.OnMessagingCenterNotify(new MCNotifierInfoWorkReqPageUpdate(MCNotifierInfoWorkReqPageUpdate.EnumReturnCode.OK));

					//// Notify MWPage to close
					oApp.OnMessagingCenterNotify(new MCNotifierInfoPageClose());
				}
			}
			else
			{
				// ErrorMsg was built by Validate just before this, so the alert shows the current
				// list of failures.
				oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_ValidationError_Error, this.ErrorMsg, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK));
			}
		}

		/// <summary>
		/// Event handler for Cancel button press.
		/// </summary>
		public void OnCancel()
		{
			App oApp = (App)Application.Current;
			oApp.OnMessagingCenterNotify(new MCNotifierInfoWorkReqPageUpdate(MCNotifierInfoWorkReqPageUpdate.EnumReturnCode.Cancel));

			//// Notify MWPage to close
			oApp.OnMessagingCenterNotify(new MCNotifierInfoPageClose());
		}

		/// <summary>
		/// Validate the model data properties.
		/// </summary>
		/// <returns>Returns true if validation passed; otherwise false.</returns>
		public bool Validate()
		{
			int iCount = 0;

			// The message is reset on each run, so errors from an earlier attempt are not
			// repeated.
			this.ErrorMsg = string.Empty;

			////// Required fields fail validations with Empty.

			if (string.IsNullOrEmpty(this.UserID))
			{
				this.AppendErrorMsg(TeltaNor.Resources.RESX.TeltaNorRes.IDS_ValidationError_WorkReq_UserID);
				// The user ID is the only required field; the count turns into the pass or fail
				// result.
				iCount++;
			}

			//// Return true when, there are no validation errors.
			return iCount == 0;
		}

		/// <summary>
		/// Append error message using (System.Environment.NewLine).
		/// </summary>
		/// <param name="strErrorMsg">Error message to append.</param>
		public void AppendErrorMsg(string strErrorMsg)
		{
			// The first message is stored without a leading newline; later ones are joined with
			// the platform newline.
			if (string.IsNullOrEmpty(this.ErrorMsg))
			{
				this.ErrorMsg = strErrorMsg;
			}
			else
			{
				this.ErrorMsg += System.Environment.NewLine + strErrorMsg;
			}
		}

		/// <summary>
		/// Gets ToolbarItemDeleteLabel string, which is empty.
		/// </summary>
		public string ToolbarItemDeleteLabel
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets ToolbarItemDeleteImage icon file name.
		/// </summary>
		public string ToolbarItemDeleteImage
		{
			get
			{
				return "ic_outline_delete_white.png";
			}
		}

		/// <summary>
		/// Gets or sets TestColor.
		/// </summary>
		public Color? TestColor
		{
			get
			{
				return this.m_crTestColor;
			}

			set
			{
				this.SetProperty(ref this.m_crTestColor, value, nameof(this.TestColor));
			}
		}

		/// <summary>
		/// Gets LabelTestColor string.
		/// </summary>
		public string LabelTestColor
		{
			get
			{
				return "Test Color";
			}
		}
	}
}
