/*
 * Defines the sealed user note field of the raiser data form. It is a multi-line text field named
 * user_note, and each of its values is cast to string when read.
 */
using System.Collections.Generic;
using System.Linq;

using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XSafeZoneAlertRaiserFields
    {
        public static readonly XDataField<IEnumerable<string>> UserNote = ISealableExtensions.AsSealed(
            new XDataField<IEnumerable<string>>
            {
                Name = "user_note",
                Type = "text-multi",
                Label = "User note",
                Description = "A note about the alert provided by the user",
                Converter = values => values.Select(x => (string)x)
            });
    }
}
