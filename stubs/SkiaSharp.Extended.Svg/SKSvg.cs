// Replacement for SkiaSharp.Extended.Svg (SKSvg): reads a plain SVG icon with System.Xml and records it
// into an SKPicture in view-box coordinates. Shapes: path, rect, circle, ellipse, line, polygon, polyline,
// nested g/svg; fill, stroke, stroke-width, opacity, fill-rule, transform (attributes or style="...").
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SkiaSharp.Extended.Svg
{
	/// <summary>
	/// The library's SKSvg also draws text and gradient fills. Here text and any other element not
	/// listed in Shape is skipped, and a url(...) paint gives no fill or stroke.
	/// </summary>
	public class SKSvg
	{
		public SKRect ViewBox { get; private set; }
		public SKPicture Picture { get; private set; }

		public SKPicture Load(Stream oStream)
		{
			XElement oRoot = XDocument.Load(oStream).Root;
			float[] arrBox = Nums(oRoot.Attribute("viewBox")?.Value);
			ViewBox = arrBox.Length == 4 ? SKRect.Create(arrBox[0], arrBox[1], arrBox[2], arrBox[3])
				: SKRect.Create(Num(oRoot, "width", 0), Num(oRoot, "height", 0));
			using (var oRecorder = new SKPictureRecorder())
			{
				DrawGroup(oRecorder.BeginRecording(ViewBox), oRoot, new Style());
				Picture = oRecorder.EndRecording();
			}
			return Picture;
		}

		class Style
		{
			public SKColor? Fill = SKColors.Black, Stroke;
			public float StrokeWidth = 1, Opacity = 1, FillOpacity = 1, StrokeOpacity = 1;
			public bool EvenOdd;
			public Style Copy() => (Style)MemberwiseClone();
		}

		void DrawGroup(SKCanvas oCanvas, XElement oGroup, Style oStyle)
		{
			foreach (XElement oEl in oGroup.Elements())
			{
				string strName = oEl.Name.LocalName;
				// Elements inside defs are never drawn or read here, so gradients defined there
				// are unused, unlike the library, which reads them for url(...) paints.
				if (strName == "defs" || Get(oEl, "display") == "none") continue;
				Style oSt = ReadStyle(oEl, oStyle);
				oCanvas.Save();
				SKMatrix oM = Transform(Get(oEl, "transform"));
				oCanvas.Concat(ref oM);
				if (strName == "g" || strName == "svg" || strName == "a")
					DrawGroup(oCanvas, oEl, oSt);
				else
				{
					SKPath oPath = Shape(oEl, strName);
					if (oPath != null)
					{
						oPath.FillType = oSt.EvenOdd ? SKPathFillType.EvenOdd : SKPathFillType.Winding;
						if (oSt.Fill is SKColor oFill && strName != "line")
							using (var oPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill, Color = Alpha(oFill, oSt.Opacity * oSt.FillOpacity) })
								oCanvas.DrawPath(oPath, oPaint);
						if (oSt.Stroke is SKColor oStroke && oSt.StrokeWidth > 0)
							using (var oPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeWidth = oSt.StrokeWidth, Color = Alpha(oStroke, oSt.Opacity * oSt.StrokeOpacity),
								StrokeCap = Get(oEl, "stroke-linecap") == "round" ? SKStrokeCap.Round : Get(oEl, "stroke-linecap") == "square" ? SKStrokeCap.Square : SKStrokeCap.Butt,
								StrokeJoin = Get(oEl, "stroke-linejoin") == "round" ? SKStrokeJoin.Round : Get(oEl, "stroke-linejoin") == "bevel" ? SKStrokeJoin.Bevel : SKStrokeJoin.Miter })
								oCanvas.DrawPath(oPath, oPaint);
						oPath.Dispose();
					}
				}
				oCanvas.Restore();
			}
		}

		SKPath Shape(XElement oEl, string strName)
		{
			var oPath = new SKPath();
			switch (strName)
			{
				case "path":
					return SKPath.ParseSvgPathData(Get(oEl, "d") ?? "");
				case "rect":
					float fRx = Num(oEl, "rx", -1), fRy = Num(oEl, "ry", -1);
					if (fRx < 0) fRx = Math.Max(fRy, 0);
					if (fRy < 0) fRy = fRx;
					oPath.AddRoundRect(SKRect.Create(Num(oEl, "x", 0), Num(oEl, "y", 0), Num(oEl, "width", 0), Num(oEl, "height", 0)), fRx, fRy);
					break;
				case "circle":
					oPath.AddCircle(Num(oEl, "cx", 0), Num(oEl, "cy", 0), Num(oEl, "r", 0));
					break;
				case "ellipse":
					float fCx = Num(oEl, "cx", 0), fCy = Num(oEl, "cy", 0), fEx = Num(oEl, "rx", 0), fEy = Num(oEl, "ry", 0);
					oPath.AddOval(new SKRect(fCx - fEx, fCy - fEy, fCx + fEx, fCy + fEy));
					break;
				case "line":
					oPath.MoveTo(Num(oEl, "x1", 0), Num(oEl, "y1", 0));
					oPath.LineTo(Num(oEl, "x2", 0), Num(oEl, "y2", 0));
					break;
				case "polygon":
				case "polyline":
					float[] arrP = Nums(Get(oEl, "points"));
					oPath.AddPoly(Enumerable.Range(0, arrP.Length / 2).Select(i => new SKPoint(arrP[2 * i], arrP[2 * i + 1])).ToArray(), strName == "polygon");
					break;
				default:
					oPath.Dispose();
					return null;
			}
			return oPath;
		}

		Style ReadStyle(XElement oEl, Style oParent)
		{
			Style oSt = oParent.Copy();
			oSt.Opacity = oParent.Opacity * Num(oEl, "opacity", 1);
			string strV;
			if ((strV = Get(oEl, "fill")) != null) oSt.Fill = Color(strV);
			if ((strV = Get(oEl, "stroke")) != null) oSt.Stroke = Color(strV);
			if ((strV = Get(oEl, "fill-rule")) != null) oSt.EvenOdd = strV == "evenodd";
			oSt.StrokeWidth = Num(oEl, "stroke-width", oSt.StrokeWidth);
			oSt.FillOpacity = Num(oEl, "fill-opacity", oSt.FillOpacity);
			oSt.StrokeOpacity = Num(oEl, "stroke-opacity", oSt.StrokeOpacity);
			return oSt;
		}

		// A property from style="a:b;..." before the attribute of the same name.
		static string Get(XElement oEl, string strName)
		{
			foreach (string strDecl in (oEl.Attribute("style")?.Value ?? "").Split(';'))
			{
				int i = strDecl.IndexOf(':');
				if (i > 0 && strDecl.Substring(0, i).Trim() == strName) return strDecl.Substring(i + 1).Trim();
			}
			return oEl.Attribute(strName)?.Value.Trim();
		}

		static float Num(XElement oEl, string strName, float fDefault)
		{
			string strV = Get(oEl, strName);
			return strV != null && float.TryParse(strV.Replace("px", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : fDefault;
		}

		static float[] Nums(string strV) =>
			(strV ?? "").Split(new[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();

		static SKColor Alpha(SKColor oColor, float fOpacity) => oColor.WithAlpha((byte)(oColor.Alpha * Math.Max(0, Math.Min(1, fOpacity))));

		static SKColor? Color(string strV)
		{
			// A url(...) paint, such as a gradient reference, leaves the shape unpainted here,
			// where the library paints it with the referenced gradient.
			if (strV == "none" || strV == "transparent" || strV.StartsWith("url(")) return null;
			if (strV.StartsWith("rgb("))
			{
				float[] arrC = Nums(strV.Substring(4).TrimEnd(')'));
				return new SKColor((byte)arrC[0], (byte)arrC[1], (byte)arrC[2]);
			}
			if (SKColor.TryParse(strV, out SKColor oColor)) return oColor;
			var oNamed = System.Drawing.Color.FromName(strV);
			return oNamed.IsKnownColor ? new SKColor(oNamed.R, oNamed.G, oNamed.B, oNamed.A) : SKColors.Black;
		}

		// transform="matrix(...) translate(...) scale(...) rotate(a [cx cy]) skewX(a) skewY(a)", applied left to right.
		static SKMatrix Transform(string strV)
		{
			SKMatrix oM = SKMatrix.CreateIdentity();
			foreach (string strPart in (strV ?? "").Split(new[] { ')' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int i = strPart.IndexOf('(');
				if (i < 0) continue;
				string strOp = strPart.Substring(0, i).Trim(' ', ',');
				float[] a = Nums(strPart.Substring(i + 1));
				SKMatrix oT;
				switch (strOp)
				{
					case "matrix": oT = new SKMatrix(a[0], a[2], a[4], a[1], a[3], a[5], 0, 0, 1); break;
					case "translate": oT = SKMatrix.CreateTranslation(a[0], a.Length > 1 ? a[1] : 0); break;
					case "scale": oT = SKMatrix.CreateScale(a[0], a.Length > 1 ? a[1] : a[0]); break;
					case "rotate": oT = a.Length > 2 ? SKMatrix.CreateRotationDegrees(a[0], a[1], a[2]) : SKMatrix.CreateRotationDegrees(a[0]); break;
					case "skewX": oT = SKMatrix.CreateSkew((float)Math.Tan(a[0] * Math.PI / 180), 0); break;
					case "skewY": oT = SKMatrix.CreateSkew(0, (float)Math.Tan(a[0] * Math.PI / 180)); break;
					default: continue;
				}
				oM = oM.PreConcat(oT);
			}
			return oM;
		}
	}
}
