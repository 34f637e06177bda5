/*
 * Defines the sealed email_subject data-form field: a single-line text field whose converter keeps
 * only the first submitted value, cast to string.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Core.Protocol;

public static class XSafeZoneWellBeingFields
{
    public static readonly XDataField<string> EmailSubject =
        new XDataField<string>
        {
            Name = (XDataName)"email_subject"
          , Type = "text-single"
          , Label = "Email Subject"
          , Description = "Optional subject text for a WellBeing email"
          , Converter = values => (string)values.FirstOrDefault()
        }.AsSealed();
}
