/*
 * Maps true to a one-star grid length that shares the remaining space and false to a zero length;
 * ConvertBack returns true only for a star length. Both directions cast directly, so the value
 * must be a bool or a GridLength.
 */
using System;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.ValueConverter
{
    /// <summary>
    /// Converter to present to a Grid's row or column sizing. 
    /// </summary>
    public class BoolToGridSizeStarConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((bool)value) ? GridLength.Star : new GridLength();
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((GridLength)value).IsStar ? true : false;
        }
    }
}
