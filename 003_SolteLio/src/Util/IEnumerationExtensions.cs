/*
 * Lazily yields a Java enumeration's elements; it consumes the enumeration, so a second pass
 * yields nothing.
 */
using System;
using System.Collections.Generic;
using Java.Util;

namespace SolteLio.Util
{
    public static class IEnumerationExtensions
    {
        public static IEnumerable<Java.Lang.Object> AsEnumerable(this IEnumeration enumeration)
        {
            while (enumeration.HasMoreElements)
            {
                yield return enumeration.NextElement();
            }
        }
    }
}
