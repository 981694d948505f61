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
	/// View model for WorkHistListPage.
	/// </summary>
	public class WorkHistListPageViewModel : ViewModelBase
	{
		/// <summary>
		/// WorkHistViewModel instance (selected item in the list view)
		/// </summary>
		private WorkHistViewModel m_oItem;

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
		private ObservableCollection<WorkHistViewModel> m_oListViewModel = new ObservableCollection<WorkHistViewModel>();

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkHistListPageViewModel"/> class.
		/// </summary>
		/// <param name="oRouteModel">tblRouteModel instance</param>
		public WorkHistListPageViewModel(tblRouteModel oRouteModel)
		{
			// The header is built from the constructor argument, so a later RouteModel assignment
			// does not rebuild ListHeader or change its title.
			this.RouteModel = oRouteModel;
			this.ListHeader = new Header(oRouteModel);
		}

		/// <summary>
		/// Gets or sets a collection of WorkHists.
		/// </summary>
		public ObservableCollection<WorkHistViewModel> ListSource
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
		/// Gets or sets WorkHistViewModel instance
		/// </summary>
		public WorkHistViewModel Item
		{
			get
			{
				return this.m_oItem;
			}

			set
			{
				// The equality check skips SetProperty when the same item is reselected, so no
				// change notification is raised for a repeated tap.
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
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkHistListPage_Title;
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
				// Any exception from Populate is caught here too, so callers only ever see true or
				// false.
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
		/// Populate List source for for WorkHists.
		/// </summary>
		/// <returns>Returns true if succeed; otherwise false.</returns>
		private async Task<bool> Populate()
		{
			bool bRet = false;

			try
			{
				// The list is cleared before the query, so a failed or empty load leaves the list
				// empty instead of showing stale rows.
				this.ListSource.Clear();

				List<tblWorkHistModel> oList = await Task.Run(() =>
				{
					// The lock serializes every use of the route database connection across view
					// models; the open, read and close all happen inside it.
					lock (App.LockDbConn)
					{
						List<tblWorkHistModel> oListWork = null;

						using (DBConnection oDb = App.OpenRouteDB(AppReg.RouteFolder))
						{
							// When the database cannot be opened, oListWork stays null and
							// Populate returns false with an empty list.
							if (oDb != null && oDb.IsOpen())
							{
								try
								{
									oListWork = WorkHistModel.GetWorkHistForTarget(oDb, this.RouteModel.gObj);
								}
								finally
								{
									// SafeClose runs even if the query throws, before the using
									// block disposes the connection.
									oDb.SafeClose();
								}
							}
						}

						return oListWork;
					}
				});

				// A null result means the database was not opened, while an empty list is a
				// success that adds no rows.
				if (oList != null)
				{
					foreach (tblWorkHistModel oModel in oList)
					{
						// Rows are added after the await, back on the caller's context, so the
						// bound ObservableCollection is not changed from the worker thread.
						this.ListSource.Add(new WorkHistViewModel(oModel));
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
					// This throws if RouteModel is null; the title is read live and is not cached.
					return this.RouteModel.szID + " - " + this.RouteModel.szDescription;
				}
			}

			/// <summary>
			/// Gets ColHeaderID from resource: IDS_WorkHistListPage_ColHeader_ID.
			/// </summary>
			public string ColHeaderID
			{
				get
				{
					return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkHistListPage_ColHeader_ID;
				}
			}

			/// <summary>
			/// Gets ColHeaderProgress from resource: IDS_WorkHistListPage_ColHeader_Progress.
			/// </summary>
			public string ColHeaderProgress
			{
				get
				{
					return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkHistListPage_ColHeader_Progress;
				}
			}

			/// <summary>
			/// Gets ColHeaderDate from resource: IDS_WorkHistListPage_ColHeader_Date.
			/// </summary>
			public string ColHeaderDate
			{
				get
				{
					return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkHistListPage_ColHeader_Date;
				}
			}
		}
	}
}
