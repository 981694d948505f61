/*
 * Turns a TransferStatisticsModel into display text for the transfer summary page.
 * ComposeProperties must be called before reading SummaryTitle or Summary; until then Summary is
 * null. Each route becomes a block of database line, route ID and state text, plus a failure
 * message or upload import counts. Blocks are separated by a blank line. In download mode, every
 * block uses the database name passed to ComposeProperties; in upload mode, each block uses its
 * own record's database.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.Utility;
using Xamarin.Forms;
using System;

namespace TeltaNor.ViewModel
{
	public class TransferStatisticsViewModel
	{
		// -----
		// PRIVATE MEMBER VARIABLE DEFINITIONS
		// -----

		TransferStatisticsModel m_oModel;

		// -----
		// CONSTRUCTOR
		// -----

		public TransferStatisticsViewModel(TransferStatisticsModel oModel)
		{
			m_oModel = oModel;
		}

		// -----
		// VIEWMODEL PROPERTIES
		// -----

		public string SummaryTitle { get; private set; } = string.Empty;
		private string DatabaseTitle { get; set; } = string.Empty;
		public String CloseButtonTitle { get; private set; } = TeltaNorRes.IDS_OK;
		public Color CloseButtonColor { get; private set; } = AppColor.EnabledLabelWithTapColor;

		public void ComposeProperties(string strDatabase = "")
		{
			SummaryTitle = GetSummaryTitle();
			// Set before ComposeSummary, which reads it for download-mode blocks.
			DatabaseTitle = strDatabase;
			Summary = ComposeSummary();
		}

		/// <summary>
		/// Transfer modes other than download and upload give an empty title.
		/// </summary>
		private string GetSummaryTitle()
		{
			string strSummaryTitle = string.Empty;
			switch (m_oModel.RouteTransferMode)
			{
				case TransferStatisticsModel.TransferMode.Download:
					strSummaryTitle = TeltaNorRes.IDS_DownloadSummary;
					break;
				case TransferStatisticsModel.TransferMode.Upload:
					strSummaryTitle = TeltaNorRes.IDS_UploadSummary;
					break;
			}
			return strSummaryTitle;
		}

		private string GetDatabaseTitle(string strDatabase)
		{
			return $"{TeltaNorRes.IDS_Database}: {strDatabase}";
		}

		public String OKButtonImage
		{
			get { return Constant.IconBtnOkay; }
		}

		public string Summary { get; private set; }

		private string ComposeSummary()
		{
			string strSummary = string.Empty;
			foreach (TransferStatisticsModel.TransferStatistics oItem in m_oModel.RouteTransferStatistics)
			{
				AppendRouteSummary(ref strSummary, oItem);
			}
			return strSummary;
		}

		/// <summary>
		/// A None state throws. An unrecognized state is logged and leaves the state line empty.
		/// </summary>
		private void AppendRouteSummary(ref string strSummary, TransferStatisticsModel.TransferStatistics oItem)
		{
			string strRouteSummary = string.Empty;
			string strDatabase = string.Empty;
			string strState = string.Empty;

			switch (m_oModel.RouteTransferMode)
			{
				case TransferStatisticsModel.TransferMode.Download:
					strDatabase = GetDatabaseTitle(DatabaseTitle);
					break;
				case TransferStatisticsModel.TransferMode.Upload:
					strDatabase = GetDatabaseTitle(oItem.Database);
					break;
			}
			switch (oItem.TransferState)
			{
				case TransferStatisticsModel.TransferStatistics.RouteTransferState.None:
					throw new Exception("Route with transfer state <None> is reported in summary.");
				case TransferStatisticsModel.TransferStatistics.RouteTransferState.Cancelled:
					strState = TeltaNorRes.IDS_Summary_Cancelled;
					break;
				case TransferStatisticsModel.TransferStatistics.RouteTransferState.Failed:
					strState = TeltaNorRes.IDS_Summary_Failed;
					break;
				case TransferStatisticsModel.TransferStatistics.RouteTransferState.NoPoints:
					strState = TeltaNorRes.IDS_Summary_NoPoints;
                    break;
				case TransferStatisticsModel.TransferStatistics.RouteTransferState.Downloaded:
					strState = TeltaNorRes.IDS_Summary_Downloaded;
					if (oItem.IsConvertable())
					{
						strState += Environment.NewLine + Util.MultiLine(TeltaNorRes.IDS_Summary_Failed_RouteConversion);
					}
					break;
				case TransferStatisticsModel.TransferStatistics.RouteTransferState.Uploaded:
					strState = TeltaNorRes.IDS_Summary_Uploaded;
					break;
				default:
					App.Logger.Log("Route with invalid transfer state is reported in summary.\nHave you defined new transfer state?", true);
					break;
			}
			strRouteSummary = string.Format("{0}\n{1}\n{2}", strDatabase, oItem.RouteID, strState);
			// A message is allowed only on Failed records, where it is appended as is, and on
			// Uploaded records, where it is parsed into import counts. Any other state with a
			// message throws.
			if (!string.IsNullOrEmpty(oItem.Message))
			{
				switch (oItem.TransferState)
				{
					case TransferStatisticsModel.TransferStatistics.RouteTransferState.Failed:
						strRouteSummary = string.Format("{0}\n{1}", strRouteSummary, oItem.Message);
						break;
					case TransferStatisticsModel.TransferStatistics.RouteTransferState.Uploaded:
						string strImportSummary = string.Empty;
						GetImportSummary(ref strImportSummary, oItem.Message);
						if (strImportSummary.Length > 0)
						{
							strRouteSummary += strImportSummary;
						}
						break;
					default:
						throw new ArgumentException("Expected blank message.");
				}
			}
			// The first block gets no leading separator; later ones are joined with a blank line.
			strSummary = (string.IsNullOrEmpty(strSummary))
				? strRouteSummary
				: string.Format("{0}\n\n{1}", strSummary, strRouteSummary);
		}

		/// <summary>
		/// The split is capped at 18 parts, so commas after the 17th stay inside the last part.
		/// With 17 or more parts, parts 2 to 16 become labelled lines, with part 8 placed after the
		/// status counts; parts 0 and 1 are not shown. A non-empty 18th part is appended as free
		/// text. Exactly 3 parts uses the third as the whole summary, for example "a,b,c" gives
		/// "c". Any other count is logged and the raw response is shown.
		/// </summary>
		private void GetImportSummary(ref string strImportSummary, string strImportResponse)
		{
			string[] strImportResponses = strImportResponse.Split(new char[] { ',' }, 18);
			if (strImportResponses.Length >= 17)
			{
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_PointsImported, strImportResponses[2]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_ReadingsImported, strImportResponses[3]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_NewPointsCreated, strImportResponses[4]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_NewReadingsCreated, strImportResponses[5]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_PointsMissed, strImportResponses[6]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_PointsSkipped, strImportResponses[7]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_UploadErrors, strImportResponses[9]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_NormalPoints, strImportResponses[10]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_CautionPoints, strImportResponses[11]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_CriticalPoints, strImportResponses[12]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_AttentionPoints, strImportResponses[13]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_UndeterminedPoints, strImportResponses[14]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_NoStatusPoints, strImportResponses[15]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_NewWorkRequests, strImportResponses[8]);
				ImportSummaryItem(ref strImportSummary, TeltaNorRes.IDS_Summary_ExistingWorkRequests, strImportResponses[16]);
				if ((strImportResponses.Length == 18) && !string.IsNullOrEmpty(strImportResponses[17]))
				{
					strImportSummary += Environment.NewLine + strImportResponses[17];
				}
			}
			else if (strImportResponses.Length == 3)
			{
				strImportSummary = strImportResponses[2];
			}
			else
			{
				App.Logger.Log("ImportRoute() message returned invalid number of parameters.", true);
				strImportSummary = strImportResponse;
			}
		}

		/// <summary>
		/// Each item is prefixed with a newline, so the first one starts on a new line below the
		/// state text. Numeric text is reformatted as an int; for example, " 05" becomes "5".
		/// Anything else is shown trimmed.
		/// </summary>
		private void ImportSummaryItem(ref string strResult, string strLabel, string strNumber)
		{
			if (int.TryParse(strNumber, out int iNumber))
			{
				strResult = $"{strResult}\n{strLabel}: {iNumber.ToString()}";
			}
			else
			{
				strResult = $"{strResult}\n{strLabel}: {strNumber.Trim()}";
			}
		}
	}
}
