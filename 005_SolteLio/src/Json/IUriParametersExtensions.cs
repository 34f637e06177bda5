/*
 * Turns an IUriParameters object into name/value pairs by serializing it to a JObject and
 * rendering each property value as a string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Json
{
    public static class IUriParametersExtensions
    {
        public static IEnumerable<KeyValuePair<string, object?>> GetJsonParameters(
            [NotNull] this IUriParameters parameters
        )
        {
            // DefaultValueHandling.Ignore drops properties holding their type's default, such as
            // null, 0 or false, so they produce no pair.
            var jObject = JObject.FromObject(
                parameters,
                new JsonSerializer()
                {
                    DefaultValueHandling = DefaultValueHandling.Ignore,
                }
            );
            foreach (var item in jObject)
            {
                yield return new KeyValuePair<string, object?>(item.Key, item.Value!.ToString());
            }
        }
    }
}
