/*
 * Turns a positive double into an absolute grid length of that size, so 48 gives 48 units, and
 * turns zero or a negative value into a zero length. ConvertBack returns a length's Value whatever
 * its unit, or 0 for null. The Skia subclass adds nothing.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TeltaNor.ValueConverter
{
    public class DoubleToGridSizeSkiaConverter : DoubleToGridSizeConverter
    {
        
    }

    public class DoubleToGridSizeConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((double)value > 0) ? new GridLength((double)value, GridUnitType.Absolute) : new GridLength(); 
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((GridLength?)value != null) ? ((GridLength)value).Value : (double)0; 
        }
    }
}
