/*
 * Reads and writes enums and nullable enums as JSON integers instead of names. ReadJson maps null
 * only onto nullable targets and an integer token onto the underlying enum type; WriteJson writes
 * the numeric value.
 */
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Json
{
    public class IntegerEnumConverter
        : JsonConverter
    {
        public override bool CanConvert(
            [NotNull] System.Type objectType
        )
        {
            // Nullable enums are unwrapped to their enum type, so both E and E? pass.
            return (System.Nullable.GetUnderlyingType(objectType) ?? objectType).IsEnum;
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
                if (!objectType.IsNullable())
                {
                    throw JsonSerializationExceptionEx.CreateUnsupportedTokenType(reader, objectType, reader.TokenType);
                }

                return null;
            }

            if (reader.TokenType == JsonToken.Integer)
            {
                var type = System.Nullable.GetUnderlyingType(objectType) ?? objectType;
                // Enum.ToObject does not check that the value is defined, so 7 for an enum with
                // members 0 to 2 yields an unnamed value 7.
                return System.Enum.ToObject(type, (long)reader.Value!);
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

            // Convert.ToInt64 gives the underlying number; a ulong-based enum value above
            // long.MaxValue throws OverflowException.
            writer.WriteValue(System.Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
