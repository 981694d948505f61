/*
 * Returns a one-star grid length whether the bound value is true or false, so the row or column
 * always takes its proportional share; the value must still be a bool for the cast.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;


namespace TeltaNor.ValueConverter
{
    public class ObjectTypeToGridSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((bool)value) ? new GridLength(1, GridUnitType.Star) : new GridLength(1, GridUnitType.Star);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return -1;
        }
    }
}
