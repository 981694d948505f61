/*
 * Draws icons and status glyphs onto SkiaSharp canvases for Xamarin.Forms views. SVG icons are
 * embedded resources: the string getters build resource IDs under one folder prefix, the
 * DrawPictureSvg overloads open that resource as a stream, and the Stream overload fits the
 * picture into the canvas. Alarm status glyphs are drawn directly as three stacked bands or a
 * marked square, chosen by DrawAlarmStatus from a status Guid, and color radio and edit-mode marks
 * are drawn as circles. Most drawing methods translate (and for SVG also scale) the canvas without
 * restoring it, and the SKPaintSurfaceEventArgs overloads clear the surface first, so a missing
 * resource leaves it blank.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using SkiaSharp;
using SkiaSharp.Extended.Svg;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using TeltaNor.Utility;

namespace TeltaNor
{
	/// <summary>
	/// Holds only static members with no fields; each drawing call builds its own paints, so calls
	/// share no state.
	/// </summary>
	public class UtilitySkia
	{
		/// <summary>
		/// Fits an SVG into the largest centred square of the canvas and keeps the SVG's aspect
		/// ratio. For a 200x100 canvas and a 24x24 view box, squareSize is 100 and scale is 100/24
		/// ≈ 4.17, so the picture is drawn 100x100 and centred at (100, 50). A null stream draws
		/// nothing.
		/// </summary>
		public static void DrawPictureSvg(SkiaSharp.SKImageInfo oInfo, SKCanvas oCanvas, Stream oStream)
		{
			if (oStream != null)
			{
				SKSvg oSvg = new SKSvg();
				// Load reads from the stream's current position. The callers in this class dispose
				// the stream after this method returns.
				oSvg.Load(oStream);
				float squareSize = Math.Min(oInfo.Width, oInfo.Height);
				var viewBox = oSvg.ViewBox;
				// Taking the smaller ratio makes the longer side of the view box fit the square.
				// For example, a 48x24 view box in a 100 square gives min(2.08, 4.17) = 2.08, so
				// it is drawn 100 wide and about 50 tall.
				var scale = Math.Min(squareSize / viewBox.Width, squareSize / viewBox.Height);

				// The transforms apply to drawn points in reverse order: the view box centre moves
				// to the origin, is scaled, and then moves to the canvas centre. Swapping the
				// translates would scale the offset as well. The transform stays on the canvas
				// after return.
				oCanvas.Translate(oInfo.Width / 2f, oInfo.Height / 2f);
				oCanvas.Scale(scale);
				oCanvas.Translate(-viewBox.MidX, -viewBox.MidY);

				oCanvas.DrawPicture(oSvg.Picture);
			}
		}

		/// <summary>
		/// Clears the surface, then draws the SVG embedded in oType's assembly under strResourceID.
		/// GetManifestResourceStream returns null for an unknown name, and in that case the surface
		/// is left cleared.
		/// </summary>
		public static void DrawPictureSvg(SKPaintSurfaceEventArgs args, Type oType, string strResourceID)
		{
			var oSkCanvas1 = args.Surface.Canvas;
			oSkCanvas1.Clear();

			// The using block disposes the stream after drawing.
			using (var oStream1 = oType.Assembly.GetManifestResourceStream(strResourceID))
			{
				if (oStream1 != null)
				{
					DrawPictureSvg(args.Info, oSkCanvas1, oStream1);
				}
			}
		}

		/// <summary>
		/// Looks the resource up in the assembly of the running App type. This needs
		/// Application.Current to be a TeltaNor.App, otherwise the cast throws.
		/// </summary>
		public static void DrawPictureSvg(SKImageInfo oInfo, SKCanvas oCanvas, string strResourceID)
		{
			// Unlike the args overloads, this one doesn't clear the canvas, so it draws over any
			// existing content.
			using (var oStream1 = ((TeltaNor.App)Application.Current).GetType().Assembly.GetManifestResourceStream(strResourceID))
			{
				if (oStream1 != null)
				{
					DrawPictureSvg(oInfo, oCanvas, oStream1);
				}
			}
		}

		/// <summary>
		/// Convenience overload for resources embedded in the App's assembly. It has the same App
		/// cast requirement as the SKImageInfo overload.
		/// </summary>
		public static void DrawPictureSvg(SKPaintSurfaceEventArgs args, string strResourceID)
		{
			DrawPictureSvg(args, ((TeltaNor.App)Application.Current).GetType(), strResourceID);
		}

		/// <summary>
		/// Prefix of every SVG resource ID. Embedded resource names are the default namespace and
		/// folder path joined by dots, so each getter below appends "." and a file name. If a file
		/// is moved or renamed, the getter must change too, or the lookup returns null.
		/// </summary>
		public static string GetSvgFolderPath()
		{
			return "TeltaNor.Resources.Svg";
		}

		/// <summary>
		/// Each getter returns one full resource ID. The file name must match the embedded file
		/// exactly, including case.
		/// </summary>
		public static string GetSvg_keyboard_arrow_left()
		{
			return GetSvgFolderPath() + @".ic_outline-keyboard_arrow_left-24px.svg";
		}

		public static string GetSvg_keyboard_arrow_right()
		{
			return GetSvgFolderPath() + @".ic_outline-keyboard_arrow_right-24px.svg";
		}

		public static string GetSvg_settings_backup_restore()
		{
			return GetSvgFolderPath() + @".ic_outline-settings_backup_restore-24px.svg";
		}

		public static string GetSvg_zoom_in()
		{
			return GetSvgFolderPath() + @".ic_outline-zoom_in-24px.svg";
		}

		public static string GetSvg_zoom_out()
		{
			return GetSvgFolderPath() + @".ic_outline-zoom_out-24px.svg";
		}

		/// <summary>
		/// The four collection-state getters supply the IDs that DrawCollectionState chooses
		/// between.
		/// </summary>
		public static string GetCollectionStateCompletedSvg()
		{
			return GetSvgFolderPath() + @".ic_done_black_24px.svg";
		}

		public static string GetCollectionStateNotDoneSvg()
		{
			return GetSvgFolderPath() + @".ic_block_black_24px.svg";
		}

		public static string GetCollectionStateSkippedSvg()
		{
			return GetSvgFolderPath() + @".ic_redo_black_24px.svg";
		}

		public static string GetCollectionStateIncompletedSvg()
		{
			return GetSvgFolderPath() + @".ic_outline-warning-24px.svg";
		}

		public static string GetCheckBoxCheckedSvg()
		{
			return GetSvgFolderPath() + @".ic_outline-check_box-24px.svg";
		}

		public static string GetCheckBoxUncheckedSvg()
		{
			return GetSvgFolderPath() + @".ic_outline-check_box_outline_blank-24px.svg";
		}

		public static string GetCheckBoxIndeterminateSvg()
		{
			return GetSvgFolderPath() + @".ic_outline-indeterminate_check_box-24px.svg";
		}

		public static string GetMoreActionVertSvg()
		{
			return GetSvgFolderPath() + @".ic_more_vert_black_24px.svg";
		}

		/// <summary>
		/// Expanded maps to the arrow-up file and collapsed maps to arrow-down, as used by
		/// DrawExpendedView.
		/// </summary>
		public static string GetExpandedSvg()
		{
			return GetSvgFolderPath() + @".ic_keyboard_arrow_up_black_24px.svg";
		}

		public static string GetCollapsedSvg()
		{
			return GetSvgFolderPath() + @".ic_keyboard_arrow_down_black_24px.svg";
		}

		public static string GetRadioCheckedSvg()
		{
			return GetSvgFolderPath() + @".ic_radio_button_checked_black_24px.svg";
		}

		public static string GetRadioUncheckedSvg()
		{
			return GetSvgFolderPath() + @".ic_radio_button_unchecked_black_24px.svg";
		}

		public static string GetShowHistorySvg()
		{
			return GetSvgFolderPath() + @".ic_baseline-history-24px.svg";
		}

		public static string GetShowChartSvg()
		{
			return GetSvgFolderPath() + @".ic_baseline-show_chart-24px.svg";
		}

        public static string GetEditSvg()
        {
            return GetSvgFolderPath() + @".ic_outline-edit-24px.svg";
        }

        public static string GetDeviceCameraSvg()
        {
            return GetSvgFolderPath() + @".ic_outline-camera_alt-24px.svg";
        }

        public static string GetSelectImageSvg()
        {
            return GetSvgFolderPath() + @".ic_outline-photo_album-24px.svg";
        }

        public static string GetClearImageSvg()
        {
            return GetSvgFolderPath() + @".ic_outline-delete-24px.svg";
        }

        public static string GetUploadedSvg()
        {
            return GetSvgFolderPath() + @".ic_cloud_done-24px.svg";
        }

        public static string GetNotUploadedSvg()
        {
            return GetSvgFolderPath() + @".ic_cloud-24px.svg";
        }

        public static string GetCaldevioLogoSignInSvg()
        {
            return GetSvgFolderPath() + @".caldevio_logo_with_text.svg";
        }


        /// <summary>
        /// Draws one glyph for a status Guid, using the ObjDefUtility tests. The None test is
        /// checked on its own. The else-if chain then draws the first match in the order
        /// Undetermined, Normal, Caution, Critical, Attention. A Guid that matches none of them
        /// draws nothing.
        /// </summary>
        public static void DrawAlarmStatus(SKImageInfo oInfo, SKCanvas oCanvas, Guid gAlarmStatus)
        {
            if (ObjDefUtility.IsStatusNone(gAlarmStatus))
            {
                DrawAlarmStatusNone(oInfo, oCanvas);
            }

            if (ObjDefUtility.IsStatusUndetermined(gAlarmStatus))
            {
                DrawAlarmStatusUndetermined(oInfo, oCanvas);
            }
            else if (ObjDefUtility.IsStatusNormal(gAlarmStatus))
            {
                DrawAlarmStatusNormal(oInfo, oCanvas);
            }
            else if (ObjDefUtility.IsStatusCaution(gAlarmStatus))
            {
                DrawAlarmStatusCaution(oInfo, oCanvas);
            }
            else if (ObjDefUtility.IsStatusCritical(gAlarmStatus))
            {
                DrawAlarmStatusCritical(oInfo, oCanvas);
            }
            else if (ObjDefUtility.IsStatusAttention(gAlarmStatus))
            {
                DrawAlarmStatusAttention(oInfo, oCanvas);
            }
        }

        /// <summary>
        /// Every alarm glyph uses the same frame: a centred square 85% of the shorter side. For a
        /// 200x100 canvas, nSize is 85, the offset is (57.5, 7.5) and the stroke is 8.5 wide. Half
        /// the stroke (4.25) falls outside the square but inside the 7.5 margin, so the outline
        /// isn't clipped.
        /// </summary>
        public static void DrawAlarmStatusNone(SKImageInfo oInfo, SKCanvas oCanvas)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.LightGray.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = Color.White.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);

            var oViewBox = new SKRect(0, 0, nSize, nSize);

            //  None
            oCanvas.DrawRect(oViewBox, oFore);
            // The fill is drawn first so the outline is painted on top of it. This glyph is one
            // white square with a light gray outline, while the other glyphs use black outlines.
            oCanvas.DrawRect(oViewBox, oBk);
        }

        public static void DrawAlarmStatusUndetermined(SKImageInfo oInfo, SKCanvas oCanvas)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.Black.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = Color.White.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);

            // Draws three equal bands of nSize/3, all white with black outlines. One rect is
            // reused by moving its Top and Bottom, and outlines overlap on shared edges.
            var oViewBox = new SKRect(0, 0, nSize, nSize / 3);

            //  Undetermined
            oViewBox.Top = 0;
            oViewBox.Bottom = nSize / 3;
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize / 3;
            oViewBox.Bottom = nSize * 2 / 3;
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize * 2 / 3;
            oViewBox.Bottom = nSize;
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);
        }

        public static void DrawAlarmStatusNormal(SKImageInfo oInfo, SKCanvas oCanvas)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.Black.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = Color.White.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);

            var oViewBox = new SKRect(0, 0, nSize, nSize / 3);

            //  Normal
            oViewBox.Top = 0;
            oViewBox.Bottom = nSize / 3;
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize / 3;
            oViewBox.Bottom = nSize * 2 / 3;
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize * 2 / 3;
            oViewBox.Bottom = nSize;
            // Only the bottom band turns green. The paint's color is changed in place, so it stays
            // green for any later draw in this method.
            oFore.Color = Color.Green.ToSKColor();
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);
        }

        public static void DrawAlarmStatusCaution(SKImageInfo oInfo, SKCanvas oCanvas)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.Black.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = Color.White.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);

            // The rect starts as the top band, so the first draw needs no change to Top or Bottom.
            var oViewBox = new SKRect(0, 0, nSize, nSize / 3);

            //  Caution
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize / 3;
            oViewBox.Bottom = nSize * 2 / 3;
            // The middle band is yellow and the bottom band green, while the top band stays white.
            oFore.Color = Color.Yellow.ToSKColor();
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize * 2 / 3;
            oViewBox.Bottom = nSize;
            oFore.Color = Color.Green.ToSKColor();
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);
        }

        public static void DrawAlarmStatusCritical(SKImageInfo oInfo, SKCanvas oCanvas)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.Black.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = Color.White.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);
            var oViewBox = new SKRect(0, 0, nSize, nSize / 3);

            //  Critical
            oFore.Color = Color.Red.ToSKColor();
            // Critical fills all three bands: red on top, yellow in the middle and green at the
            // bottom.
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize / 3;
            oViewBox.Bottom = nSize * 2 / 3;
            oFore.Color = Color.Yellow.ToSKColor();
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);

            oViewBox.Top = nSize * 2 / 3;
            oViewBox.Bottom = nSize;
            oFore.Color = Color.Green.ToSKColor();
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);
        }

        public static void DrawAlarmStatusAttention(SKImageInfo oInfo, SKCanvas oCanvas)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.Black.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = Color.White.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);
            var oViewBox = new SKRect(0, 0, nSize, nSize);

            //  Attention
            oCanvas.DrawRect(oViewBox, oFore);
            oCanvas.DrawRect(oViewBox, oBk);
            // The square is drawn white with a black outline first, and then the paint switches to
            // red for the two marks inside it.
            oFore.Color = Color.Red.ToSKColor();


            // Draws a tall red bar spanning 42%–58% of nSize across and 10%–70% down. For nSize 85
            // that is x 35.7–49.3 and y 8.5–59.5.
            oViewBox.Left = nSize * 0.42f;
            oViewBox.Right = nSize * 0.58f;
            oViewBox.Top = nSize * 0.1f;
            oViewBox.Bottom = nSize * 0.7f;
            oCanvas.DrawRect(oViewBox, oFore);

            // Draws a short block of the same width at 80%–90% (68–76.5 for nSize 85), leaving a
            // gap below the bar. Both marks are filled only, with no outline.
            oViewBox.Left = nSize * 0.42f;
            oViewBox.Right = nSize * 0.58f;
            oViewBox.Top = nSize * 0.8f;
            oViewBox.Bottom = nSize * 0.9f;
            oCanvas.DrawRect(oViewBox, oFore);
        }

        /// <summary>
        /// An unknown state leaves the resource ID empty. The resource lookup is then skipped,
        /// so nothing is drawn.
        /// </summary>
        public static void DrawCollectionState(SKImageInfo oInfo, SKCanvas oCanvas, short nCollectionState)
        {
            // Starts empty so that an unmatched state reaches the IsNullOrEmpty check below. The
            // tests run in the order shown, and the first match wins.
            string strResourceID = string.Empty;
            if (ObjDefUtility.IsCollectionStateCompleted(nCollectionState))
            {
                strResourceID = GetCollectionStateCompletedSvg();
            }
            else if (ObjDefUtility.IsCollectionStateNotDone(nCollectionState))
            {
                strResourceID = GetCollectionStateNotDoneSvg();
            }
            else if (ObjDefUtility.IsCollectionStateSkipped(nCollectionState))
            {
                strResourceID = GetCollectionStateSkippedSvg();
            }
            else if (ObjDefUtility.IsCollectionStateIncompleted(nCollectionState))
            {
                strResourceID = GetCollectionStateIncompletedSvg();
            }

            if (!string.IsNullOrEmpty(strResourceID))
            {
                DrawPictureSvg(oInfo, oCanvas, strResourceID);
            }
        }

        /// <summary>
        /// Draws through the App-assembly overload, so the canvas is not cleared first.
        /// </summary>
        public static void DrawExpendedView(SKImageInfo oInfo, SKCanvas oCanvas, bool bIsExpanded)
        {
            DrawPictureSvg(oInfo, oCanvas, bIsExpanded ? GetExpandedSvg() : GetCollapsedSvg());
        }

        /// <summary>
        /// Draws a circle filling the glyph square, with radius nSize/2, outlined in crColor. It is
        /// filled with crColor when checked and white when not. White is swapped for WhiteSmoke so
        /// that a white choice stays visible against the white fill. For nSize 85, the circle is
        /// centred at (42.5, 42.5) with radius 42.5 after the translate.
        /// </summary>
        public static void DrawColorRadio(SKImageInfo oInfo, SKCanvas oCanvas, Color crColor, bool bChecked)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.White == crColor ? Color.WhiteSmoke.ToSKColor() : crColor.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = !bChecked ? Color.White.ToSKColor() : Color.White == crColor ? Color.WhiteSmoke.ToSKColor() : crColor.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);

            //  Circle
            oCanvas.DrawCircle(nSize / 2, nSize / 2, nSize / 2, oFore);
            oCanvas.DrawCircle(nSize / 2, nSize / 2, nSize / 2, oBk);
        }

        /// <summary>
        /// Clears the surface before drawing, so each paint starts from a blank canvas.
        /// </summary>
        public static void DrawColorRadio(SKPaintSurfaceEventArgs args, Color crColor, bool bChecked)
        {
            var oSkCanvas1 = args.Surface.Canvas;
            oSkCanvas1.Clear();
            DrawColorRadio(args.Info, oSkCanvas1, crColor, bChecked);
        }

        /// <summary>
        /// Draws a solid dot of radius nSize/3.5 (about 24.3 for nSize 85) in crColor, with
        /// WhiteSmoke in place of white. Fill and stroke share the color, so the stroke only
        /// enlarges the dot by half its width, about 4.25.
        /// </summary>
        public static void DrawEditMode(SKImageInfo oInfo, SKCanvas oCanvas, Color crColor)
        {
            float nSize = oInfo.Width > oInfo.Height ? oInfo.Height * 0.85f : oInfo.Width * 0.85f;
            SKPaint oBk = new SKPaint() { Style = SKPaintStyle.Stroke, Color = Color.White == crColor ? Color.WhiteSmoke.ToSKColor() : crColor.ToSKColor(), StrokeWidth = nSize * 0.1f };
            SKPaint oFore = new SKPaint() { Style = SKPaintStyle.Fill, Color = Color.White == crColor ? Color.WhiteSmoke.ToSKColor() : crColor.ToSKColor(), StrokeWidth = nSize * 0.1f };
            float nLeft = (oInfo.Width - nSize) / 2;
            float nTop = (oInfo.Height - nSize) / 2;
            oCanvas.Translate(nLeft, nTop);

            //  Circle
            oCanvas.DrawCircle(nSize / 2, nSize / 2, nSize / 3.5f, oFore);
            oCanvas.DrawCircle(nSize / 2, nSize / 2, nSize / 3.5f, oBk);
        }

        /// <summary>
        /// Always clears the surface. When bIsEditMode is false nothing else is drawn, which erases
        /// a dot left from an earlier paint.
        /// </summary>
        public static void DrawEditMode(SKPaintSurfaceEventArgs args, Color crColor, bool bIsEditMode)
        {
            var oSkCanvas1 = args.Surface.Canvas;
            oSkCanvas1.Clear();
            if (bIsEditMode)
            {
                DrawEditMode(args.Info, oSkCanvas1, crColor);
            }
        }
    }
}
