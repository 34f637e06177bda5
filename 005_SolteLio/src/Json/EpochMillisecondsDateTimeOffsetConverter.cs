/*
 * Maps DateTimeOffset values, nullable or not, to JSON integers counting milliseconds since the
 * Unix epoch, with UnixTimestamp doing the conversion in seconds. Reads divide by 1000 before
 * converting and writes multiply by 1000.
 */
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Json
{
    public class EpochMillisecondsDateTimeOffsetConverter
        : JsonConverter
    {
        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(System.DateTimeOffset)
                || objectType == typeof(System.DateTimeOffset?);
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
                // A JSON null is allowed only when the target is DateTimeOffset?; a plain
                // DateTimeOffset cannot hold it, so it throws.
                if (objectType != typeof(System.DateTimeOffset?))
                {
                    throw JsonSerializationExceptionEx.CreateUnsupportedTokenType(reader, objectType, reader.TokenType);
                }

                return null;
            }

            if (reader.TokenType == JsonToken.Integer)
            {
                // Json.NET boxes integer tokens as long, which this unboxing cast relies on.
                var value = (long)reader.Value!;
                // Integer division drops the milliseconds: 1500 becomes 1 second and -1500 becomes
                // -1.
                return UnixTimestamp.ToDateTimeOffset(value / 1000);
            }

            throw JsonSerializationExceptionEx.CreateUnsupportedTokenType(reader, objectType, reader.TokenType);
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

            // A boxed DateTimeOffset? reports its type as DateTimeOffset, so both nullable and
            // non-nullable members pass this check.
            if (!CanConvert(value.GetType()))
            {
                throw JsonSerializationExceptionEx.CreateUnsupportedType(value.GetType());
            }

            var dateTimeOffset = (System.DateTimeOffset)value;
            var timestamp = UnixTimestamp.ToTimestamp(dateTimeOffset) * 1000;
            writer.WriteValue(timestamp);
        }
    }
}
