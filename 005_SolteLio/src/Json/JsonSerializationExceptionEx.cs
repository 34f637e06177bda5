using System;
using Newtonsoft.Json;

namespace SolteLio.Json
{
    /// <summary>
    /// Builds the exceptions the converters throw for values and tokens they cannot handle; the
    /// reader's path, line and position are put into the message when there is a reader.
    /// </summary>
    public static class JsonSerializationExceptionEx
    {
        public static JsonSerializationException CreateUnsupportedType(Type type)
            => new JsonSerializationException($"Unsupported type {type}.");

        public static JsonSerializationException CreateUnsupportedType(JsonReader reader, Type objectType)
            => new JsonSerializationException(WithPosition(reader, $"Unsupported type {objectType}."));

        public static JsonSerializationException CreateUnsupportedTokenType(JsonReader reader, Type objectType, JsonToken tokenType)
            => new JsonSerializationException(WithPosition(reader, $"Unsupported token {tokenType} for type {objectType}."));

        private static string WithPosition(JsonReader reader, string message)
        {
            if (reader is IJsonLineInfo lineInfo && lineInfo.HasLineInfo())
                return $"{message} Path '{reader.Path}', line {lineInfo.LineNumber}, position {lineInfo.LinePosition}.";

            return $"{message} Path '{reader.Path}'.";
        }
    }
}
