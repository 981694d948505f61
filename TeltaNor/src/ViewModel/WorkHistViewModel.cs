namespace TeltaNor.ViewModel
{
	using System;
	using TeltaNor.Model;
	using TeltaNor.Utility;

	/// <summary>
	/// WorkHist View Model
	/// </summary>
	public class WorkHistViewModel : ViewModelBase
	{
		/// <summary>
		/// tblWorkHistModel instance.
		/// </summary>
		private tblWorkHistModel m_oModel;

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkHistViewModel" /> class.
		/// </summary>
		/// <param name="oModel">Model for the class - tblWorkHistModel instance</param>
		public WorkHistViewModel(tblWorkHistModel oModel)
		{
			this.Model = oModel;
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
		/// Gets ID string.
		/// </summary>
		public string ID
		{
			get
			{
				return this.Model.szID;
			}
		}

		/// <summary>
		/// Gets Progress from resource.
		/// </summary>
		public string Progress
		{
			get
			{
				// The progress GUID is mapped to display text through the resource table on every
				// read.
				return DbResourceUtility.GetResourceString(this.Model.gProgress);
			}
		}

		/// <summary>
		/// Gets Date string.
		/// </summary>
		public string Date
		{
			get
			{
				// Only the date part is shown in the list; the order page shows the full time.
				return this.Model.dtDate.ToString("yyyy-MM-dd");
			}
		}
	}
}
