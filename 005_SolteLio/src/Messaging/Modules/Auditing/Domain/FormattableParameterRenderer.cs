/*
 * Formats a parameter whose object value implements IFormattable, choosing a format string by the
 * parameter's type name and applying the culture given at construction. Returning null lets
 * AuditRecordRenderer move on to the next renderer in its list.
 */
namespace SolteLio.Messaging.Modules.Auditing.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading.Tasks;
    using SolteLio.Messaging.Modules.Auditing.Protocol;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;
    using PostSharp.Patterns.Diagnostics;

    public class FormattableParameterRenderer : 
       IAuditParameterRenderer
    {
        private readonly CultureInfo _cultureInfo;

        public FormattableParameterRenderer([NotNull] CultureInfo cultureInfo)
        {
            _cultureInfo = cultureInfo;
        }

        /// <summary>
        /// The five format properties start as null, and a null format leaves the choice to the
        /// value's own default format, such as general formatting for numbers.
        /// </summary>
        public string DateTimeFormat { get; set; }

        public string TimeSpanFormat { get; set; }

        public string DecimalFormat { get; set; }

        public string IntegerFormat { get; set; }

        public string GuidFormat { get; set; }

        public Task<string> RenderAsync([NotNull] XAuditRecord record, [XValid] XAuditParameter parameter, [NotNull] IDictionary<string, string> cache, AsyncOptions asyncOptions)
        {
            if (parameter.ObjectValue is IFormattable formattable)
            {
                string result;
                // Type names are matched exactly. With DecimalFormat "N2" and an en-US culture, a
                // dec value of 1234.5 renders as 1,234.50, while an unknown type yields null.
                switch (parameter.Type)
                {
                    case "datetime":
                        result = formattable.ToString(DateTimeFormat, _cultureInfo);
                        break;
                    case "dec":
                        result = formattable.ToString(DecimalFormat, _cultureInfo);
                        break;
                    case "guid":
                        result = formattable.ToString(GuidFormat, _cultureInfo);
                        break;
                    case "int":
                        result = formattable.ToString(IntegerFormat, _cultureInfo);
                        break;
                    case "timespan":
                        result = formattable.ToString(TimeSpanFormat, _cultureInfo);
                        break;
                    default:
                        result = null;
                        break;
                }
                return Task.FromResult(result);
            }
            // Values that are not formattable, including a null ObjectValue, also yield null.
            return Task.FromResult<string>(null);
        }
    }
}
