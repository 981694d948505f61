/*
 * Small string and page-styling helpers shared across the app.
 */
using System;
using System.Linq;
using TeltaNor.Utility;
using Xamarin.Forms;

namespace TeltaNor
{
	public static class Util
	{
		public static string Newlines(int n = 1)
		{
			// Clamped to 0..10, e.g. -3 gives an empty string and 25 gives ten newlines.
			n = Math.Max(n, 0);
			n = Math.Min(n, 10);
			return(new string('\n', n));
		}
		public static string MultiLine(string str)
		{
			return str.Replace("\\n", Environment.NewLine);
		}
		public static void TEMP_PageStyles(Page page)
		{
			if (Device.RuntimePlatform != "UWP")
			{
				return;
			}
			var npage = page as NavigationPage;
			if (npage == null)
			{
				return;
			}
			npage.BarBackgroundColor = AppColor.CaldevioBlueColor;
			npage.BarTextColor = Color.White;
		}
		public static bool IsDigit(string s)
		{
			// Returns true for an empty string; char.IsDigit also accepts non-ASCII decimal
			// digits.
			return s.All(c => char.IsDigit(c));
		}
	}
}
