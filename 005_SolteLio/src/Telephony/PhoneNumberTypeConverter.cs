using System;
using System.ComponentModel;
using System.Globalization;

namespace SolteLio.Telephony
{
    /// <summary>
    /// Converts phone numbers from and to their string form, as bindings and settings need.
    /// </summary>
    public class PhoneNumberTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// A string that is not a phone number throws FormatException, as Parse does.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                return PhoneNumber.Parse(text);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is PhoneNumber phoneNumber)
            {
                return phoneNumber.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
