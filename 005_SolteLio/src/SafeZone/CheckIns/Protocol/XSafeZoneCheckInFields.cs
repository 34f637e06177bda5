/*
 * Defines the form field for a free-text note a user attaches to a check-in: a multi-line text
 * field whose converter turns every raw value into a string, one line each.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
  public static class XSafeZoneCheckInFields
  {
    public static readonly XDataField<IEnumerable<string>> UserNote = new XDataField<IEnumerable<string>>
    {
      Name = (XDataName)"user_note",
      Type = "text-multi",
      Label = "User note",
      Description = "A note about the check-in provided by the user",
      Converter = values => values.Select<XDataValue, string>((XDataValue x) => (string)x)
    }.AsSealed<XDataField<IEnumerable<string>>>();
  }
}
