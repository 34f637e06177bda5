using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace SolteLio.Web
{
    /// <summary>
    /// Builds URL query strings: name=value pairs joined by '&amp;', names and values escaped, values
    /// written in the invariant culture, a null value written as an empty one.
    /// </summary>
    public static class HttpUtilityEx
    {
        public static string ToQueryString(IEnumerable<KeyValuePair<string, object>> parameters)
            => string.Join("&", parameters.Select(x => ToQueryString(x.Key, x.Value)));

        public static string ToQueryString(KeyValuePair<string, object> parameter)
            => ToQueryString(parameter.Key, parameter.Value);

        public static string ToQueryString(IEnumerable<(string key, object value)> parameters)
            => string.Join("&", parameters.Select(x => ToQueryString(x.key, x.value)));

        public static string ToQueryString(IUriParameters parameters)
            => ToQueryString(parameters.GetParameters());

        public static string ToQueryString(NameValueCollection query)
            => string.Join("&", query.AllKeys.SelectMany(key => (query.GetValues(key) ?? new string[] { null }).Select(value => ToQueryString(key, value))));

        public static string ToQueryString(string key, object value)
            => Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty);
    }
}
