/*
 * Turns a bool into a fixed grid size chosen by a parameter. True with SkiaImage gives
 * App.SkiaImageSize, and true with RouteHierOffset gives App.RouteHierOffsetSize, both as absolute
 * lengths. False, or any other parameter, gives a zero length. The Skia subclass ignores the
 * binding's parameter and always uses the SkiaImage size.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TeltaNor.ValueConverter
{
    public class BoolToGridSizeSkiaConverter : BoolToGridSizeConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DoConvert(value, targetType, EnumParameterType.SkiaImage, culture);
        }
    }

    public class BoolToGridSizeConverter : IValueConverter
    {
        protected enum EnumParameterType
        {
            None,
            SkiaImage,
            RouteHierOffset,
        }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            EnumParameterType eType = EnumParameterType.None;
            // The parameter string is matched to enum names ignoring case, so "skiaimage" selects
            // SkiaImage; a non-string or unmatched parameter stays None.
            string sParam = parameter as string;
            if (sParam != null)
            {
                if (sParam.Equals(EnumParameterType.SkiaImage.ToString(), StringComparison.OrdinalIgnoreCase))
                    eType = EnumParameterType.SkiaImage;
 
                if (sParam.Equals(EnumParameterType.RouteHierOffset.ToString(), StringComparison.OrdinalIgnoreCase))
                    eType = EnumParameterType.RouteHierOffset;
            }

            return DoConvert(value, targetType, eType, culture);
        }

        /// <summary>
        /// Expects the enum, not the raw string: a parameter of any other type fails the is check
        /// and gives a zero length, which is why Convert translates the string first.
        /// </summary>
        protected object DoConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            GridLength oGridLength = new GridLength();
            if ((bool)value)
            {
                if (parameter is EnumParameterType)
                {
                    switch ((EnumParameterType)parameter)
                    {
                        case EnumParameterType.SkiaImage:
                            oGridLength = new GridLength(App.SkiaImageSize, GridUnitType.Absolute);
                            break;

                        case EnumParameterType.RouteHierOffset:
                            oGridLength = new GridLength(App.RouteHierOffsetSize, GridUnitType.Absolute);
                            break;
                    }
                }

            }

            return oGridLength;

        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return -1;
        }
    }
}
