/*
 * Holds the data-form definition for a notification template's display name: a required
 * single-line text field whose converter takes the first value, or null when none is given.
 */
using System;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public static class XSafeZoneNotificationTemplateFields
    {
        public static readonly XDataField<string> DisplayName = new XDataField<string>
        {
            Name = "display_name",
            Type = "text-single",
            Label = "Display name",
            Description = "The name of the Notification Template that is displayed in the user interface",
            IsRequired = true,
            Converter = values => values.FirstOrDefault()
        }.AsSealed();
    }
}
