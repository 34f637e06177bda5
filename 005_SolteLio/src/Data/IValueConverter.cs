/*
 * Converts values between types in both directions; each call receives the target type, a
 * parameter and a culture.
 */
using System;
using System.Globalization;

namespace SolteLio.Data
{
	public interface IValueConverter
	{
		#region Methods
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
		#endregion
	}
}
