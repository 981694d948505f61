/*
 * Wraps SyncMobileUserModel for the mobile-user sync page: load and merge calls pass straight
 * through, and this class keeps the collection shown in the list. Each list-changing method first
 * detaches the ListView's ItemsSource. It then lets the model fill or modify m_oListSource by
 * reference and reattaches it, so the list redraws with the new contents.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace TeltaNor.ViewModel
{
	public class SyncMobileUserViewModel: ViewModelBase
	{
		// -----
		// PRIVATE MEMBER VARIABLE DEFINITIONS
		// -----

		readonly SyncMobileUserModel m_oSyncMobileUserModel;
		/// <summary>
		/// Passed by ref to the model, which may replace or fill the collection.
		/// </summary>
		ObservableCollection<MobileUserEx> m_oListSource;

		// -----
		// CONSTRUCTOR
		// -----

		public SyncMobileUserViewModel()
		{
			m_oSyncMobileUserModel = new SyncMobileUserModel();
		}

		// -----
		// VIEWMODEL PROPERTIES
		// -----

		public string PageTitle
		{
			get { return TeltaNorRes.IDS_PageTitle_SyncMobileUsers; }
		}
		public string CancelButtonImage
		{
			get { return Constant.IconBtnCancel; }
		}
		public string OKButtonImage
		{
			get { return Constant.IconBtnOkay; }
		}
		public string ToolbarItem_SelectAll
		{
			get
			{
				return TeltaNorRes.IDS_ActionItem_SelectAll;
			}
		}
		public string ToolbarItem_UnselectAll
		{
			get
			{
				return TeltaNorRes.IDS_ActionItem_UnselectAll;
			}
		}

		// -----
		// VIEWMODEL DELEGATES
		// -----

		public async Task<bool> MergeMobileUserListEx()
		{
			return await m_oSyncMobileUserModel.MergeMobileUserListEx();
		}

		public async Task<bool> LoadMobileUserListEx()
		{
			return await m_oSyncMobileUserModel.LoadMobileUserListEx();
		}

		public void UpdateMobileUserListEx(ListView ctrlList)
		{
			ctrlList.ItemsSource = null;
			m_oSyncMobileUserModel.LoadExCollection(ref m_oListSource);
			ctrlList.ItemsSource = m_oListSource;
		}

		public void OnSelectAllUsers(ListView ctrlList)
		{
			ctrlList.ItemsSource = null;
			m_oSyncMobileUserModel.SelectAllUsers(ref m_oListSource);
			ctrlList.ItemsSource = m_oListSource;
		}

		public void OnUnselectAllUsers(ListView ctrlList)
		{
			ctrlList.ItemsSource = null;
			m_oSyncMobileUserModel.UnselectAllUsers(ref m_oListSource);
			ctrlList.ItemsSource = m_oListSource;
		}

		/// <summary>
		/// Toggles the user with false and then rebuilds the collection so the list shows the new
		/// state.
		/// </summary>
		public void OnToggleMobileUserEx(MobileUserEx oUserEx, ListView ctrlList)
		{
			ctrlList.ItemsSource = null;
			m_oSyncMobileUserModel.OnToggleMobileUserEx(oUserEx, false);
			m_oSyncMobileUserModel.LoadExCollection(ref m_oListSource);
			ctrlList.ItemsSource = m_oListSource;
		}

		/// <summary>
		/// Same model call with true. The list is not reloaded here.
		/// </summary>
		public void OnReleaseMobileUserEx(MobileUserEx oUserEx)
		{
			m_oSyncMobileUserModel.OnToggleMobileUserEx(oUserEx, true);
		}

		public async Task SaveMobileUserListEx()
		{
			await m_oSyncMobileUserModel.SaveMobileUserListEx();
		}
	}
}
