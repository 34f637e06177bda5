using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Json
{
    /// <summary>
    /// Maps DateTimeOffset values, nullable or not, to JSON integers passed straight to and from
    /// UnixTimestamp, with no scaling, unlike the millisecond variant. Null tokens are accepted
    /// only for the nullable type, and any token other than null or integer throws.
    /// </summary>
    public class EpochSecondsDateTimeOffsetConverter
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
                // A plain DateTimeOffset cannot hold null, so a null token is rejected unless the
                // target is DateTimeOffset?.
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
                // The integer reaches UnixTimestamp.ToDateTimeOffset unchanged; fractional input
                // such as 1.5 arrives as a Float token and throws below.
                return UnixTimestamp.ToDateTimeOffset(value);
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

            if (!CanConvert(value.GetType()))
            {
                throw JsonSerializationExceptionEx.CreateUnsupportedType(value.GetType());
            }

            var dateTimeOffset = (System.DateTimeOffset)value;
            // Whatever UnixTimestamp.ToTimestamp returns is written as is, mirroring the unscaled
            // read.
            var timestamp = UnixTimestamp.ToTimestamp(dateTimeOffset);
            writer.WriteValue(timestamp);
        }
    }
}
