/*
 * Formats a NumberPicker value as the number, a space, then the suffix given at construction; for
 * example, 5 with "min" gives "5 min".
 */
using Android.Runtime;
using Android.Widget;
using Java.Lang;

namespace SafeZoneApp.UI.Main
{
    public class CountDownFormatter : Object, NumberPicker.IFormatter
    {
        private readonly string _appendedValue;

        public CountDownFormatter(string appendedValue)
        {
            _appendedValue = appendedValue;
        }

        public string Format(int value)
        {
            return $"{value} {_appendedValue}";
        }
    }
}
