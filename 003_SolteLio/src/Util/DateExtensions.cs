/*
 * Converts a Java Date by adding its millisecond Time to UnixTimestamp.ReferenceDateTime.
 */
using System;
using Java.Util;

namespace SolteLio.Util
{
    public static class DateExtensions
    {
        public static DateTimeOffset ToDateTimeOffset(this Date date)
        {
            return UnixTimestamp.ReferenceDateTime.AddMilliseconds(date.Time);
        }
    }
}
