/*
 * Converts between one JSON string and a collection of IConvertible elements, splitting or joining
 * on a fixed delimiter with invariant culture. For example, with "," a List<int> holding 1, 2, 3
 * is written as "1,2,3" and read back the same way. Elements are not escaped, so string elements
 * must not contain the delimiter or they split into extra elements on read.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Json
{
    public class DelimitedConverter
        : JsonConverter
    {
        private readonly string _delimiter;

        /// <summary>
        /// Builds an empty List&lt;T&gt; for the runtime element type and returns it as a
        /// non-generic IList, so ReadJson can add boxed elements.
        /// </summary>
        private static IList CreateList(System.Type t)
        {
            var genericListType = typeof(List<>);
            var listType = genericListType.MakeGenericType(t);
            var list = System.Activator.CreateInstance(listType);
            return (IList)list;
        }

        public DelimitedConverter(
            [NotEmpty] string delimiter
        )
        {
            _delimiter = delimiter;
        }

        public override bool CanConvert(
            [NotNull] System.Type objectType
        )
        {
            // Accepts only generic enumerables whose element type is IConvertible, since each
            // element goes through Convert.ChangeType or Convert.ToString.
            return objectType.IsGenericEnumerable()
                && objectType.GetGenericEnumerableElementType().IsAssignableTo(typeof(System.IConvertible));
        }

        public override object? ReadJson(
            [NotNull] JsonReader reader,
            [NotNull] System.Type objectType,
            object? existingValue,
            JsonSerializer? serializer
        )
        {
            if (!CanConvert(objectType))
            {
                throw JsonSerializationExceptionEx.CreateUnsupportedType(reader, objectType);
            }

            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.TokenType != JsonToken.String)
            {
                throw JsonSerializationExceptionEx.CreateUnsupportedTokenType(reader, objectType, reader.TokenType);
            }

            var value = (string)reader.Value!;
            var elementType = objectType.GetGenericEnumerableElementType();
            // The result is a List<T> of the element type, whatever collection type was requested.
            var list = CreateList(elementType);
            // An empty string still splits into one empty piece, so it gives a one-element list
            // for strings and a FormatException for numeric types.
            foreach (var item in value.Split(_delimiter))
            {
                var t = System.Convert.ChangeType(item, elementType, System.Globalization.CultureInfo.InvariantCulture);
                list.Add(t);
            }
            return list;
        }

        public override void WriteJson(
            [NotNull] JsonWriter writer,
            object? value,
            JsonSerializer? serializer
        )
        {
            if (value is null)
            {
                writer.WriteNull();
                return;
            }

            if (!CanConvert(value.GetType()))
            {
                throw JsonSerializationExceptionEx.CreateUnsupportedType(value.GetType());
            }

            var enumerableType = value.GetType().GetGenericEnumerableType();
            // The enumerator comes from the public instance GetEnumerator of the enumerable type
            // found for the value, called by reflection.
            var getEnumerator = enumerableType.GetMethod(
                "GetEnumerator",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
            )!;
            var enumerator = (System.Collections.IEnumerator)getEnumerator.Invoke(value, null)!;
            var values = new List<string>();
            using (Disposable.As(enumerator))
            {
                while (enumerator.MoveNext())
                {
                    // Invariant culture keeps number formats such as the decimal point fixed,
                    // matching the parse in ReadJson.
                    var item = System.Convert.ToString(enumerator.Current, System.Globalization.CultureInfo.InvariantCulture);
                    values.Add(item);
                }
            }
            writer.WriteValue(string.Join(_delimiter, values));
        }
    }
}
