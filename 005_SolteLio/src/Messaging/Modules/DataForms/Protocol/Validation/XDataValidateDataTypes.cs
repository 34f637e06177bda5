/*
 * Lists the XML Schema built-in datatype names, with the xs: prefix, that data form field
 * validation can name, plus a collection of all of them.
 */
using System.Collections.Generic;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
    /// <summary>
    ///     Provides common data types used for field validation.
    /// </summary>
    /// <see cref="http://www.w3.org/TR/2004/REC-xmlschema-2-20041028/#built-in-datatypes" />
    public static class XDataValidateDataTypes
    {
        /// <summary>
        /// Names keep the xs: prefix, so comparisons must use the prefixed form, e.g. "xs:int"
        /// rather than "int".
        /// </summary>
        [NotNull]
        public const string AnyUri = "xs:anyURI";

        [NotNull]
        public const string Byte = "xs:byte";

        [NotNull]
        public const string Date = "xs:date";

        [NotNull]
        public const string DateTime = "xs:dateTime";

        [NotNull]
        public const string Decimal = "xs:decimal";

        [NotNull]
        public const string Double = "xs:double";

        [NotNull]
        public const string Int = "xs:int";

        [NotNull]
        public const string Integer = "xs:integer";

        [NotNull]
        public const string Language = "xs:language";

        [NotNull]
        public const string Long = "xs:long";

        [NotNull]
        public const string Short = "xs:short";

        [NotNull]
        public const string String = "xs:string";

        [NotNull]
        public const string Time = "xs:time";

        /// <summary>
        /// Gathers all thirteen constants in declaration order. The backing array is exposed only
        /// as a sequence, so callers can check membership or enumerate it but cannot index it
        /// without a cast.
        /// </summary>
        [NotNull]
        public static readonly IEnumerable<string> All = new[]
        {
            AnyUri,
            Byte,
            Date,
            DateTime,
            Decimal,
            Double,
            Int,
            Integer,
            Language,
            Long,
            Short,
            String,
            Time
        };
    }
}
