namespace TeltaNor.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Windows.Input;
	using TeltaNor.Model;
	using TeltaNor.Resources.RESX;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using Xamarin.Forms;

	/// <summary>
	/// WorkOrd view model.
	/// </summary>
	public class WorkOrdPageViewModel : ViewModelBase
	{
		/// <summary>
		/// tblWorkHistModel instance.
		/// </summary>
		private tblWorkHistModel m_oModel;

		/// <summary>
		/// RouteModel instance
		/// </summary>
		private tblRouteModel m_oRouteModel;

		/// <summary>
		/// Table header view model
		/// </summary>
		private Header m_oTableHeader;

		/// <summary>
		/// Gets or sets MapField collection containing key-value pair from the Model.szData;
		/// </summary>
		public Dictionary<string, string> MapField { get; set; } = new Dictionary<string, string>();

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkOrdPageViewModel"/> class.
		/// </summary>
		/// <param name="oRouteModel">RouteModel instance</param>
		/// <param name="oModel">tblWorkHistModel instance</param>
		public WorkOrdPageViewModel(tblRouteModel oRouteModel, tblWorkHistModel oModel)
		{
			this.Model = oModel;
			this.RouteModel = oRouteModel;
			// Header stores both models directly in its fields, so later assignments to Model or
			// RouteModel here do not update the header.
			this.TableHeader = new Header(oRouteModel, oModel);
		}

		/// <summary>
		/// Load
		/// </summary>
		public void Load()
		{
			try
			{
				// szData must hold JSON; a parse failure is logged and leaves MapField empty, but
				// a null szData throws an exception that is not a JsonException and is not caught
				// here.
				JToken oWorkOrd = JToken.Parse(this.Model.szData);

				// An array is flattened so that every element's keys go into one map; each element
				// must be an object or the cast throws.
				if (oWorkOrd is JArray oArray)
				{
					foreach (JToken oItem in oArray)
					{
						foreach (KeyValuePair<string, JToken> oPair in (JObject)oItem)
						{
							// A key seen twice, for example the same key in two array elements,
							// or when Load is called a second time, keeps the later value.
							MapField[oPair.Key] = oPair.Value.ToString();
						}
					}
				}

				// A single object is copied key by key. Any other token, such as a bare value,
				// leaves the map empty.
				if (oWorkOrd is JObject oWorkOrdObj)
				{
					foreach (KeyValuePair<string, JToken> oPair in oWorkOrdObj)
					{
						MapField[oPair.Key] = oPair.Value.ToString();
					}
				}
			}
			catch (JsonException ex)
			{
				App.Logger.LogException(ex);
			}
		}

		/// <summary>
		/// Gets or sets tblWorkHistModel instance.
		/// </summary>
		public tblWorkHistModel Model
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
		/// Gets or sets tblRouteModel instance.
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
		/// Gets or sets TableHeader view model.
		/// </summary>
		public Header TableHeader
		{
			get
			{
				return this.m_oTableHeader;
			}

			set
			{
				this.SetProperty(ref this.m_oTableHeader, value, nameof(this.TableHeader));
			}
		}

		/// <summary>
		/// Gets PageTitle string from resource: IDS_WorkOrdPage_Title.
		/// </summary>
		public string PageTitle
		{
			get
			{
				return TeltaNor.Resources.RESX.TeltaNorRes.IDS_WorkOrdPage_Title;
			}
		}

		/// <summary>
		/// Header.
		/// </summary>
		public class Header : ViewModelBase
		{
			/// <summary>
			/// tblWorkHistModel instance.
			/// </summary>
			private tblWorkHistModel m_oModel;

			/// <summary>
			/// tblRouteModel instance.
			/// </summary>
			private tblRouteModel m_oRouteModel;

			/// <summary>
			/// Initializes a new instance of the <see cref="Header"/> class.
			/// </summary>
			/// <param name="oRouteModel">tblRouteModel instance</param>
			/// <param name="oModel">tblWorkHistModel instance</param>
			public Header(tblRouteModel oRouteModel, tblWorkHistModel oModel)
			{
				// The fields are set directly, so construction raises no property change
				// notifications.
				this.m_oRouteModel = oRouteModel;
				this.m_oModel = oModel;
			}

			/// <summary>
			/// Gets or sets tblRouteModel instance.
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
			/// Gets Target string.
			/// </summary>
			public string Target
			{
				get
				{
					return this.RouteModel.szID + " - " + this.RouteModel.szDescription;
				}
			}

			/// <summary>
			/// Gets ID string.
			/// </summary>
			public string ID
			{
				get
				{
					return this.m_oModel.szID;
				}
			}

			/// <summary>
			/// Gets Progress string.
			/// </summary>
			public string Progress
			{
				get
				{
					return Utility.DbResourceUtility.GetResourceString(this.m_oModel.gProgress);
				}
			}

			/// <summary>
			/// Gets Date string in the format yyyy-MM-dd HH:mm:ss
			/// </summary>
			public string Date
			{
				get
				{
					// The detail header shows seconds, unlike the list's date-only column.
					return this.m_oModel.dtDate.ToString("yyyy-MM-dd HH:mm:ss");
				}
			}
		}
	}
}
