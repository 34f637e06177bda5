/*
 * Defines the data form fields that SafeZone user workflows read their parameters from: a single
 * user ID or several, and a single group ID or several. Each field pairs a form name, label and
 * field type with a converter that turns the submitted string values into typed IDs. The group
 * fields also carry a regex check taken from XStringId. Every property getter builds a new field
 * object, so a caller can change what it receives without affecting other callers.
 */
namespace SolteLio.SafeZone.Users.Domain.Workflows
{
    using System.Collections.Generic;
    using System.Linq;
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

    public static class SafeZoneUserWorkflowParams
    {
        public static XDataField<XAccountId> UserId
        {
            get
            {
                // Only the first submitted value becomes the user ID; any extra values are
                // ignored.
                return new XDataField<XAccountId>
                {
                    Name = "safezone.user.id",
                    Label = "User: ID",
                    Type = "jid-single",
                    Converter = x => (XAccountId?)x.FirstOrDefault(),
                };
            }
        }

        public static XDataField<IEnumerable<XAccountId>> UserIds
        {
            get
            {
                // Select is lazy, so each value is cast to an account ID only when the result is
                // enumerated.
                return new XDataField<IEnumerable<XAccountId>>
                {
                    Name = "safezone.user.ids",
                    Label = "User: IDs",
                    Type = "text-multi",
                    Converter = values => values.Select(x => (XAccountId)x),
                };
            }
        }

        public static XDataField<XStringId> GroupId
        {
            get
            {
                // The regex is advertised with the field as validation; the converter itself does
                // not check the pattern.
                return new XDataField<XStringId>
                {
                    Name = "safezone.user.group.id",
                    Label = "User: Group ID",
                    Type = "text-single",
                    Converter = x => (XStringId?)x.FirstOrDefault(),
                    Validate = new XDataValidate
                    {
                        Regex = new XDataValidateRegex
                        {
                            Pattern = XStringId.RegexPattern,
                        },
                    },
                };
            }
        }

        public static XDataField<IEnumerable<XStringId>> GroupIds
        {
            get
            {
                return new XDataField<IEnumerable<XStringId>>
                {
                    Name = "safezone.user.group.ids",
                    Label = "User: Group IDs",
                    Type = "text-multi",
                    Converter = values => values.Select(x => (XStringId)x),
                    Validate = new XDataValidate
                    {
                        Regex = new XDataValidateRegex
                        {
                            Pattern = XStringId.RegexPattern,
                        },
                    },
                };
            }
        }
    }
}
