/*
 * Value converter that passes values through unchanged toward the view and, when converting back,
 * returns the second space-separated word of the value's text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Designer.Controls
{
    internal class ColorConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            return value;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            string h = value.ToString();
            var tag = h.Split(' ');
            // A string without a space splits into one element, so this index throws.
            return tag[1];
        }
    }
}
