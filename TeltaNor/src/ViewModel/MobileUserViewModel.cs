/*
 * Drives the mobile-user list page by forwarding loading, lookup, synchronization and commit calls
 * to one MobileUserModel instance. It also owns the ObservableCollection shown in the page's
 * ListView. The model fills or rewrites that collection through a ref parameter, and this class
 * rebinds the control after each such change. Edits made on an EditMobileUserViewModel reach the
 * list model through CommitUserExMod and DeleteUserEx, which pass that view model's MyModel
 * across.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using TeltaNor.Model;


namespace TeltaNor.ViewModel
{
	public class MobileUserViewModel : ViewModelBase
	{
		public MobileUserViewModel()
		{
		}

		public string PageTitle_ManageMobileUsers
		{
			get => Resources.RESX.TeltaNorRes.IDS_PageTitle_ManageMobileUsers;
		}

		public string ToolbarItem_GetMobileUsers
		{
			get => Resources.RESX.TeltaNorRes.IDS_ActionItem_SynchronizeUsers;
		}

		public string ToolbarItem_SelectAll
		{
			get => Resources.RESX.TeltaNorRes.IDS_ActionItem_SelectAll;
		}

		public string ToolbarItem_UnselectAll
		{
			get => Resources.RESX.TeltaNorRes.IDS_ActionItem_UnselectAll;
		}

		public string ToolbarItem_CreateNewUser
		{
			get => Resources.RESX.TeltaNorRes.IDS_ActionItem_CreateMobileUser;
		}

		public string CancelButtonImage
		{
			get { return Constant.IconBtnCancel; }
		}

		public string OKButtonImage
		{
			get { return Constant.IconBtnOkay; }
		}

		/// <summary>
		/// This is the single model instance for the life of this view model, and every method
		/// below delegates to it.
		/// </summary>
		readonly MobileUserModel m_oMobileUserModel = new MobileUserModel();
		public List<MobileUserEx> MobileUserList => m_oMobileUserModel.MobileUserListEx;
		public Dictionary<String, MobileUserEx> MobileUserSortedMapEx => m_oMobileUserModel.MobileUserSortedMapEx;
		public async Task<bool> LoadMobileUserListEx(Boolean bRestorePrevious)
		{
			return await m_oMobileUserModel.LoadMobileUserListEx(bRestorePrevious);
		}

		public async Task<bool> LoadSyncMobileUserListEx()
		{
			return await m_oMobileUserModel.LoadSyncMobileUserListEx();
		}

		public Boolean HasSelectedUsers()
		{
			return m_oMobileUserModel.HasSelectedUsers();
		}
		public MobileUserEx GetUserEx(Guid gUser)
		{
			return m_oMobileUserModel.GetUserEx(gUser);
		}

		public Boolean Recompose(ref string strErrorMsg)
		{
			return m_oMobileUserModel.Recompose(ref strErrorMsg);
		}

		public void PopulateMobileUserMapEx()
		{
			m_oMobileUserModel.PopulateMobileUserMapEx();
		}

		public List<MobileUserEx> LocateUser(string strCode)
		{
			return m_oMobileUserModel.LocateUser(strCode);
		}

		/// <summary>
		/// This is the collection bound to the ListView. It stays null until one of the methods
		/// that pass it by ref to the model has run, and OnToggleMobileUser relies on it being set.
		/// </summary>
		private ObservableCollection<MobileUserEx> m_oListSource;
		public void UpdateMobileUserExList(ListView ctrlMobileUserExList)
		{
			// Clearing ItemsSource first makes the ListView drop its old binding. It then rebinds
			// whether the model refills the same collection or replaces it through the ref
			// parameter.
			ctrlMobileUserExList.ItemsSource = null;
			m_oMobileUserModel.LoadExCollection(ref m_oListSource);
			ctrlMobileUserExList.ItemsSource = m_oListSource;
		}

		public async Task<bool> SaveListSource()
		{
			bool bRet;

			// Nothing was ever loaded, so there is nothing to save and the call reports success.
			if (null == m_oListSource)
			{
				bRet = true;
			}
			else
			{
				bRet = await m_oMobileUserModel.SaveExCollection(m_oListSource);
			}
			return bRet;
		}

		public void OnToggleMobileUser(MobileUserEx oUserEx)
		{
			if (null != oUserEx)
			{
				// IndexOf uses the item's equality. An item not in the list gives -1 and is
				// ignored.
				var idx = m_oListSource.IndexOf(oUserEx);

				if (-1 != idx)
				{
					// The entry is copied, flipped and put back at the same index so the
					// collection raises a replace notification and the row redraws. Flipping the
					// flag on the existing object alone would leave the collection itself
					// unchanged. The model is then told about the new copy.
					MobileUserEx oEx = new MobileUserEx(m_oListSource[idx]);
					oEx.IsSelected = !(oEx.IsSelected);
					m_oListSource[idx] = oEx;
					m_oMobileUserModel.OnToggleUserEx(oEx);
				}
			}
		}

		public void OnSelectAllUsers(ListView ctrlMobileUserExList)
		{
			// This uses the same clear, refill and rebind order as UpdateMobileUserExList.
			ctrlMobileUserExList.ItemsSource = null;
			m_oMobileUserModel.SelectAllUsers(ref m_oListSource);
			ctrlMobileUserExList.ItemsSource = m_oListSource;
		}

		public void OnUnselectAllUsers(ListView ctrlMobileUserExList)
		{
			ctrlMobileUserExList.ItemsSource = null;
			m_oMobileUserModel.UnselectAllUsers(ref m_oListSource);
			ctrlMobileUserExList.ItemsSource = m_oListSource;
		}

		public async Task<bool> GetMobileUsers()
		{
			return await m_oMobileUserModel.GetMobileUsers();
		}

		public Boolean CommitUserExMod(EditMobileUserViewModel oEditMobileUserViewModel, ref string strErrorHeader, ref string strErrorMsg)
		{
			// Hands over the edit page's model so the list model applies the edited user. The ref
			// parameters carry any error header and message back to the caller.
			return m_oMobileUserModel.CommitUserExMod(oEditMobileUserViewModel.MyModel, ref strErrorHeader, ref strErrorMsg);
		}

		public void DeleteUserEx(EditMobileUserViewModel oEditMobileUserViewModel)
		{
			m_oMobileUserModel.DeleteUserEx(oEditMobileUserViewModel.MyModel);
		}
	}
}
