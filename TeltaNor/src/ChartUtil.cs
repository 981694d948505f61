/*
 * Chart helpers that map line-width identifiers to stroke widths, compute new axis ranges for
 * zooming by a fixed 0.8 factor on numeric and date-time axes, and step an index with wrap-around.
 * Zooming in centres the new range on the cursor, and zooming out grows the range evenly on both
 * sides so that it undoes a zoom in.
 */
using System;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace TeltaNor
{
	public static class ChartUtil
	{
		public static double GetLineWidth(Guid g)
		{
			if (g == Constant.LineWidth.ExtraThin)
			{
				return 0.1;
			}
			if (g == Constant.LineWidth.Thin)
			{
				return 0.5;
			}
			if (g == Constant.LineWidth.MediumThin)
			{
				return 1.0;
			}
			if (g == Constant.LineWidth.Medium)
			{
				return 2.0;
			}
			if (g == Constant.LineWidth.MediumThick)
			{
				return 3.0;
			}
			if (g == Constant.LineWidth.Thick)
			{
				return 4.0;
			}
			if (g == Constant.LineWidth.ExtraThick)
			{
				return 6.0;
			}
			// Unrecognised identifiers fall back to the thinnest width.
			return 0.1;
		}
		public static void CalcForZoomPlus(double curs, out double lo, out double hi, double visLo, double visHi)
		{
			// This is half of 80% of the visible span, e.g. range 0..10 with cursor 5 gives 4, so
			// the new range is 1..9.
			double werWidth = (visHi - visLo) * 0.8 / 2;
			lo = curs - werWidth;
			hi = curs + werWidth;
		}
		public static void CalcForZoomMinus(out double lo, out double hi, double visLo, double visHi)
		{
			// NOTE: works as long as zoom factor is 0.8
			double vertewer = visHi - visLo;
			// Grows the span back to span/0.8 and splits the growth evenly, e.g. 1..9 (span 8)
			// grows to 10, advance 1, giving 0..10.
			double advance = (((vertewer / 0.8) - vertewer) / 2);
			lo = visLo - advance;
			hi = visHi + advance;
		}
		public static void CalcForZoomPlusDT(DateTime curs, out DateTime lo, out DateTime hi, DateTime visLo, DateTime visHi)
		{
			TimeSpan werWidth = Multiply(Multiply(visHi - visLo, 0.8), 0.5);
			lo = curs - werWidth;
			hi = curs + werWidth;
		}
		public static void CalcForZoomMinusDT(out DateTime lo, out DateTime hi, DateTime visLo, DateTime visHi)
		{
			// NOTE: works as long as zoom factor is 0.8
			TimeSpan vertewer = visHi - visLo;
			// 1.25 is 1/0.8, matching the numeric version.
			TimeSpan advance = Multiply(Multiply(vertewer, 1.25) - vertewer, 0.5);
			lo = visLo - advance;
			hi = visHi + advance;
		}
		private static TimeSpan Multiply(TimeSpan span, double d)
		{
			// Fractional ticks are truncated by the cast.
			return TimeSpan.FromTicks((long)(span.Ticks * d));
		}
		public static int GetAdjacentIndex(int diff, bool hasCursor, int indexCurr, int indexMax)
		{
			if (!hasCursor)
			{
				// With no cursor, a forward step lands on the last index and a backward step on
				// the first.
				return(diff >= 0 ? indexMax : 0);
			}
			int iResult = indexCurr + diff;
			if (iResult < 0)
			{
				return indexMax;
			}
			else if (iResult > indexMax)
			{
				iResult = 0;
			}
			return iResult;
		}
	}
}
