/*
 * Shows network-related errors as alerts on a page. Connection failures, including
 * WrongWebResponseException, get one localized message, and any other exception shows its message
 * and type name.
 */
using System;
using System.Net;
using TeltaNor.Resources.RESX;
using Xamarin.Forms;

namespace TeltaNor
{
	[Serializable]
	public class WrongWebResponseException : Exception
	{
		public WrongWebResponseException()
		{
		}
	}
	public static class ThermReport
	{
		public static void Popup(Page page, Exception ex)
		{
			string msg = null;
			if (ex is WebException)
			{
				// Other WebException statuses leave msg null and fall through to the full error
				// box.
				if ((ex as WebException).Status == WebExceptionStatus.ConnectFailure)
				{
					msg = TeltaNorRes.IDS_Therm_ConnectionFailure;
				}
			}
			else if (ex is WrongWebResponseException)
			{
				msg = TeltaNorRes.IDS_Therm_ConnectionFailure;
			}
			if (string.IsNullOrWhiteSpace(msg))
			{
				ShowErrorBox(page, ex);
			}
			else
			{
				ShowMessageBox(page, msg);
			}
		}
		public static void Popup(Page page, string text)
		{
			ShowMessageBox(page, text);
		}
		static void ShowMessageBox(Page page, string text)
		{
			page.DisplayAlert("", text, TeltaNorRes.IDS_OK);
		}
		static void ShowErrorBox(Page page, Exception ex)
		{
			var type = ex.GetType().ToString();
			// For example, the message, then a blank line, then a full type name such as
			// System.IO.IOException.
			var message = ex.Message + "\n\n" + type;
			page.DisplayAlert(TeltaNorRes.IDS_Error, message, TeltaNorRes.IDS_OK);
		}
	}
}
