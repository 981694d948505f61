/*
 * Backs the page that creates or edits one mobile user. The constructor wraps the given user in an
 * EditMobileUserModel, and each Edited* property reads and writes that model's UserEx, or its
 * EditedUserPin, then raises a change notification for the binding. The Is*Modifiable properties
 * lock the name, mobile-admin flag and PIN to local users, while alias and selection stay
 * editable. Validation goes through VerifyUserExMod; committing or deleting is done by
 * MobileUserViewModel, which takes this object's MyModel.
 */
using System;
using Xamarin.Forms;
using TeltaNor.Model;

namespace TeltaNor.ViewModel
{
	public class EditMobileUserViewModel : ViewModelBase
	{
		public EditMobileUserViewModel(MobileUserEx oUserEx)
		{
			MyModel = new EditMobileUserModel(oUserEx);
		}

		public EditMobileUserModel MyModel { get; private set; }

		public string PageTitle_ModifyMobileUser
		{
			// The title switches between create and modify wording on the model's IsNewUser flag.
			get => (MyModel.IsNewUser) ? Resources.RESX.TeltaNorRes.IDS_PageTitle_CreateMobileUser : Resources.RESX.TeltaNorRes.IDS_PageTitle_ModifyMobileUser;
		}

		public string CancelButtonImage
		{
			get { return Constant.IconBtnCancel; }
		}

		public string OKButtonImage
		{
			get { return Constant.IconBtnOkay; }
		}

		public string ToolbarItemDeleteLabel
		{
			get { return string.Empty; }
		}

		public string ToolbarItemDeleteIcon
		{
			// An empty icon hides the delete item. Delete is offered only when both checks are
			// false, so the signed-in user and a user not yet created cannot be deleted from here.
			get => ((false == IsCurrentUser()) && (false == MyModel.IsNewUser)) ? Constant.IconBtnDelete : string.Empty;
		}

		public string Label_Name
		{
			get => Resources.RESX.TeltaNorRes.IDS_MobileUser_Name;
		}

		public string EditedUser_Name
		{
			get => MyModel.UserEx.UserName;
			set 
			{
				MyModel.UserEx.UserName = value;
				SetPropertyNotify();
			}
		}

		public bool IsNameModifiable
		{
			get => MyModel.UserEx.IsLocal;
		}

		public string Label_Alias
		{
			get => Resources.RESX.TeltaNorRes.IDS_MobileUser_Alias;
		}

		public string EditedUser_Alias
		{
			get => MyModel.UserEx.Alias;
			set
			{
				MyModel.UserEx.Alias = value;
				SetPropertyNotify();
			}
		}

		public bool IsAliasModifiable
		{
			get => true;
		}

		public string Label_MobileAdmin
		{
			get => Resources.RESX.TeltaNorRes.IDS_MobileUser_MobileAdmin;
		}
			   
		public bool EditedUser_MobileAdmin
		{
			get => MyModel.UserEx.MobileAdmin;
			set
			{
				MyModel.UserEx.MobileAdmin = value;
				SetPropertyNotify();
			}
		}

		public bool IsMobileAdminModifiable
		{
			get => MyModel.UserEx.IsLocal;
		}

		public string Label_Pin
		{
			get => Resources.RESX.TeltaNorRes.IDS_SignIn_Pin;
		}

		public string EditedUser_Pin
		{
			// The PIN is held on the model itself rather than on UserEx, unlike the other edited
			// fields.
			get => MyModel.EditedUserPin;
			set
			{
				MyModel.EditedUserPin = value;
				SetPropertyNotify();
			}
		}

		public bool IsPinModifiable
		{
			get => MyModel.UserEx.IsLocal;
		}

		public Keyboard KbdPIN
		{
			get => Keyboard.Numeric;
		}

		public string Label_IsSelected
		{
			get => Resources.RESX.TeltaNorRes.IDS_MobileUser_IsSelected;
		}

		public bool EditedUser_IsSelected
		{
			get => MyModel.UserEx.IsSelected;
			set
			{
				MyModel.UserEx.IsSelected = value;
				SetPropertyNotify();
			}
		}

		public bool IsSelectedModifiable
		{
			get => true;
		}

		public bool VerifyUserExMod(ref string strErrorMsg)
		{
			return MyModel.VerifyUserExMod(ref strErrorMsg);
		}

		public Boolean IsCurrentUser()
		{
			Boolean bRet = false;
			// The match is on primary keys, not object references, so a copy of the signed-in user
			// still counts. With no one signed in the result stays false.
			MobileUserEx UserExCurrent = ((App)Application.Current).User;

			if (null != UserExCurrent)
			{
				if (UserExCurrent.PK.Equals(this.MyModel.UserEx.PK))
					bRet = true;
			}
			return bRet;
		}
	}
}
