namespace TeltaNor.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.CompilerServices;
	using System.Threading.Tasks;
	using TeltaNor.Model;
	using TeltaNor.Service;

	/// <summary>
	/// View model for WorkReqListPage.
	/// </summary>
	public class WorkReqListPageViewModel : ViewModelBase
	{
		/// <summary>
		/// WorkReqViewModell instance (selected item in the list view)
		/// </summary>
		private WorkReqViewModell m_oItem;

		/// <summary>
		/// tblRouteModel instance
		/// </summary>
		private tblRouteModel m_oRouteModel;

		/// <summary>
		/// Header view model
		/// </summary>
		private Header m_oHeader;

		/// <summary>
		/// Holds the ListView source data.
		/// </summary>
		private ObservableCollection<WorkReqViewModell> m_oListViewModel = new ObservableCollection<WorkReqViewModell>();

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkReqListPageViewModel"/> class.
		/// </summary>
		public WorkReqListPageViewModel(tblRouteModel oRouteModel)
		{
			this.RouteModel = oRouteModel;
			// The header takes the same route model assigned just above, so both refer to one
			// instance.
			this.ListHeader = new Header(this.RouteModel);
		}

		/// <summary>
		/// Gets or sets a collection of Works.
		/// </summary>
		public ObservableCollection<WorkReqViewModell> ListSource
		{
			get
			{
				return this.m_oListViewModel;
			}

			set
			{
				this.SetProperty(ref this.m_oListViewModel, value, nameof(this.ListSource));
			}
		}

		/// <summary>
		/// Gets or sets WorkReqViewModell instance
		/// </summary>
		public WorkReqViewModell Item
		{
			get
			{
				return this.m_oItem;
			}

			set
			{
				if (!object.Equals(this.m_oItem, value))
				{
					this.SetProperty(ref this.m_oItem, value, nameof(this.Item));
				}
			}
		}

		/// <summary>
		/// Gets or sets RouteModel instance
		/// </summary>
		public tblRouteModel RouteModel
		{
			get
			{
				return this.m_oRouteModel;
			}

			set
			{
				this.SetProperty(ref this.m_oRouteModel, value, nameof(this.RouteModel));
			}
		}

		/// <summary>
		/// Gets or sets Header view model.
		/// </summary>
		public Header ListHeader
		{
			get
			{
				return this.m_oHeader;
			}

			set
			{
				this.SetProperty(ref this.m_oHeader, value, nameof(this.ListHeader));
			}
		}

		/// <summary>
		/// Gets PageTitle string.
		/// </summary>
		public string PageTitle
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkReqListPage_Title;
			}
		}

		/// <summary>
		/// Load info.
		/// </summary>
		/// <returns>Returns true when success; otherwise false.</returns>
		public async Task<bool> Load()
		{
			bool bRet = false;

			try
			{
				bRet = await this.Populate();
			}
			catch (Exception ex)
			{
				bRet = false;
				App.Logger.LogException(ex);
			}

			return bRet;
		}

		/// <summary>
		/// Populate List source for the list of WorkReqs.
		/// </summary>
		/// <returns>Returns true if succeed; otherwise false.</returns>
		private async Task<bool> Populate()
		{
			bool bRet = false;

			try
			{
				this.ListSource.Clear();

				List<tblWorkReqModel> oList = await Task.Run(() =>
				{
					lock (App.LockDbConn)
					{
						List<tblWorkReqModel> oListWork = null;

						using (DBConnection oDb = App.OpenRouteDB(AppReg.RouteFolder))
						{
							if (oDb != null && oDb.IsOpen())
							{
								try
								{
									oListWork = WorkReqModel.GetWorkReqForTarget(oDb, this.RouteModel.gObj);
								}
								finally
								{
									oDb.SafeClose();
								}
							}
						}

						return oListWork;
					}
				});

				if (oList != null)
				{
					foreach (tblWorkReqModel oModel in oList)
					{
						this.ListSource.Add(new WorkReqViewModell(oModel));
					}

					bRet = true;
				}
			}
			catch (Exception ex)
			{
				bRet = false;
				App.Logger.LogException(ex);
			}

			return bRet;
		}

		/// <summary>
		/// Update a list item originated from WorkReqPage.Model, with a (unselected) view model.
		/// </summary>
		/// <param name="oItem">WorkReqViewModell instance</param>
		public void UpdateListItem(WorkReqViewModell oItem)
		{
			// IndexOf relies on the equality of WorkReqViewModell, which the code here leaves as
			// the default; a copy made by an earlier update is not found unless the caller passes
			// the instance now in the list.
			int iIndex = this.ListSource.IndexOf(oItem);

			if (iIndex > -1)
			{
				// Setting the slot to null first and then to a new instance raises two Replace
				// events, so the bound list view redraws the row even where it would not react to
				// a property change alone.
				this.ListSource[iIndex] = null;
				// The replacement wraps the same model with the current selection flag, so the old
				// view model instance no longer appears in the list.
				this.ListSource[iIndex] = new WorkReqViewModell(oItem.Model, oItem.IsSelected);
			}
		}

		/// <summary>
		/// Event handler for selecting WorkReq item.
		/// </summary>
		/// <param name="oItem">WorkReqViewModell item to select.</param>
		public void OnSelectWorkReq(WorkReqViewModell oItem)
		{
			if (oItem != null)
			{
				// Tapping toggles selection; the row is then swapped so that its look follows the
				// new flag.
				oItem.IsSelected = !oItem.IsSelected;
				this.UpdateListItem(oItem);
			}
		}

		/// <summary>
		/// Event handler for deleting selected WorkReq items.
		/// </summary>
		/// <returns>Returns true when success; otherwise false.</returns>
		public async Task<bool> OnDeleteWorkReq()
		{
			bool bRet = false;
			
			try
			{
				//// Get list of items to delete.
				List<WorkReqViewModell> oItemsToDelete = new List<WorkReqViewModell>();
				
				// Selected items are gathered into a separate list first, because DeleteListItem
				// removes entries and would change the collection during enumeration.
				foreach (WorkReqViewModell oItem in this.m_oListViewModel)
				{
					if (oItem.IsSelected)
					{
						oItemsToDelete.Add(oItem);
					}
				}

				foreach (WorkReqViewModell oItem in oItemsToDelete)
				{
					// Deletes run one at a time, each taking the database lock. A failed delete
					// leaves its row in place, and the method still returns true, because only an
					// exception makes it false.
					await this.DeleteListItem(oItem);
				}

				bRet = true;
			}
			catch (Exception ex)
			{
				bRet = false;
				App.Logger.LogException(ex);
			}

			return bRet;
		}

		/// <summary>
		/// Delete a single item from the ListSource
		/// </summary>
		/// <param name="oDeleteItem">WorkReqViewModell item.</param>
		/// <returns>Returns true when success; otherwise false.</returns>
		public async Task<bool> DeleteListItem(WorkReqViewModell oDeleteItem)
		{
			bool bRet = false;

			if (oDeleteItem != null)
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
									bRetDelete = WorkReqModel.DeleteWorkReq(oDb, oDeleteItem.Model);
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

				// The row is removed only after the database delete succeeds, so the list never
				// drops a request that is still stored.
				if (bRet)
				{
					//// Delete is successful remove the item from the list.
					int iIndex = this.ListSource.IndexOf(oDeleteItem);
					if (iIndex > -1)
					{
						// Nulling the slot before RemoveAt matches UpdateListItem and makes the
						// view let go of the old row first.
						this.ListSource[iIndex] = null;
						this.ListSource.RemoveAt(iIndex);
					}
				}
			}

			return bRet;
		}

		/// <summary>
		/// Gets ToolbarItemDelete string from resource: IDS_ActionItem_Delete.
		/// </summary>
		public string ToolbarItemDelete
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_ActionItem_Delete;
			}
		}

		/// <summary>
		/// Gets ToolbarItemAdd string from resource: IDS_ActionItem_Add.
		/// </summary>
		public string ToolbarItemAdd
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_ActionItem_Add;
			}
		}

		/// <summary>
		/// Header view model.
		/// </summary>
		public class Header : ViewModelBase
		{
			/// <summary>
			/// RouteModel instance
			/// </summary>
			private tblRouteModel m_oRouteModel;

			/// <summary>
			/// Initializes a new instance of the <see cref="Header"/> class.
			/// </summary>
			/// <param name="oRouteModel">tblRoute model</param>
			public Header(tblRouteModel oRouteModel)
			{
				this.RouteModel = oRouteModel;
			}

			/// <summary>
			/// Gets or sets tblRoute model.
			/// </summary>
			public tblRouteModel RouteModel
			{
				get
				{
					return this.m_oRouteModel;
				}

				set
				{
					this.SetProperty(ref this.m_oRouteModel, value, nameof(this.RouteModel));
				}
			}

			/// <summary>
			/// Gets Title string from RouteModel: szID - szDescription.
			/// </summary>
			public string Title
			{
				get
				{
					return this.RouteModel.szID + " - " + this.RouteModel.szDescription;
				}
			}
		}
	}
}
