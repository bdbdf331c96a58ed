/*
 * Binding converter that maps true to Visible and false to Collapsed, and converts back.
 */
using System;
using System.Globalization;
using System.Net.Mime;
using System.Windows;
using System.Windows.Data;

namespace ConnectSharpClient.Resources
{
    public class BoolToVisibilityConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a bool; null or any other type throws on the cast.
            bool b = (bool)value;
            return (b) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility b = (Visibility)value;
            // Hidden converts back to false, as Collapsed does.
            return (b == Visibility.Visible) ? true : false;
        }
    }

}
