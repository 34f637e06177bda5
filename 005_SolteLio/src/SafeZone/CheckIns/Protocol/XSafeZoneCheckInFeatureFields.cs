/*
 * Declares the shared field definitions for a check-in feature settings form: two reminder
 * timeouts in minutes, a maximum timer in hours, five on/off switches and a multi-choice
 * escalation setting. Each definition pairs a wire name and form type with a label, a description
 * and a converter that turns the field's raw values into a typed result. The three numeric fields
 * also carry an allowed range as validation data. Each instance is passed through AsSealed when
 * created and then shared as a static read-only field.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
  public static class XSafeZoneCheckInFeatureFields
  {
    /// <summary>
    /// Single-valued numeric field: the converter reads only the first raw value, so any further
    /// values are ignored. The allowed range is held as the strings "1" and "15" (minutes) and is
    /// attached as validation data rather than checked by the converter.
    /// </summary>
    public static readonly XDataField<int?> CheckinReminderNotification1Timeout = new XDataField<int?>
    {
      Name = (XDataName)"reminder_notification_1_timeout",
      Type = "text-single",
      Label = "First reminder notification before expiry",
      Description = "The timeout in minutes before raising the first reminder notification, before the checkin timer expires",
      Converter = values => (int?)values.FirstOrDefault(),
      Validate = new XDataValidate
      {
        Range = new XDataValidateRange
        {
          Min = "1",
          Max = "15"
        }
      }
    }.AsSealed<XDataField<int?>>();
    /// <summary>
    /// Same shape and 1 to 15 minute range as the first reminder. Nothing here checks how the two
    /// timeouts relate to each other, so either one may be the larger.
    /// </summary>
    public static readonly XDataField<int?> CheckinReminderNotification2Timeout = new XDataField<int?>
    {
      Name = (XDataName)"reminder_notification_2_timeout",
      Type = "text-single",
      Label = "Second reminder notification before expiry",
      Description = "The timeout in minutes before raising the second reminder notification, before the checkin timer expires",
      Converter = values => (int?)values.FirstOrDefault(),
      Validate = new XDataValidate
      {
        Range = new XDataValidateRange
        {
          Min = "1",
          Max = "15"
        }
      }
    }.AsSealed<XDataField<int?>>();
    /// <summary>
    /// Measured in hours, unlike the two reminder timeouts, which are in minutes, so its range is 1
    /// to 24.
    /// </summary>
    public static readonly XDataField<int?> MaxCheckinTimer = new XDataField<int?>
    {
      Name = (XDataName)"max_checkin_timer",
      Type = "text-single",
      Label = "Maximum checkin timer",
      Description = "The maximum number of hours allowed for the checkin timer",
      Converter = values => (int?)values.FirstOrDefault(),
      Validate = new XDataValidate
      {
        Range = new XDataValidateRange
        {
          Min = "1",
          Max = "24"
        }
      }
    }.AsSealed<XDataField<int?>>();
    /// <summary>
    /// Like the other boolean switches below, this field converts only the first raw value, and its
    /// result type is bool? rather than bool.
    /// </summary>
    public static readonly XDataField<bool?> IsAutoEnabled = new XDataField<bool?>
    {
      Name = (XDataName)"auto_enabled",
      Type = "boolean",
      Label = "Auto enabled",
      Description = "Is automatic check-in enabled for this region",
      Converter = values => (bool?)values.FirstOrDefault()
    }.AsSealed<XDataField<bool?>>();
    public static readonly XDataField<bool?> IsDemandGlobal = new XDataField<bool?>
    {
      Name = (XDataName)"demand_global",
      Type = "boolean",
      Label = "Demand global",
      Description = "Is demand check-in enabled globally",
      Converter = values => (bool?)values.FirstOrDefault()
    }.AsSealed<XDataField<bool?>>();
    public static readonly XDataField<bool?> IsGlobal = new XDataField<bool?>
    {
      Name = (XDataName)"global",
      Type = "boolean",
      Label = "Global check-in",
      Description = "Should users be able to check-in anywhere globally (regardless of region definitions)",
      Converter = values => (bool?)values.FirstOrDefault()
    }.AsSealed<XDataField<bool?>>();
    /// <summary>
    /// This field and the untimed one share the label "Disabled". Only the wire name and the
    /// description tell them apart.
    /// </summary>
    public static readonly XDataField<bool?> IsTimedDisabled = new XDataField<bool?>
    {
      Name = (XDataName)"timed_disabled",
      Type = "boolean",
      Label = "Disabled",
      Description = "Are timed checkins disabled",
      Converter = values => (bool?)values.FirstOrDefault()
    }.AsSealed<XDataField<bool?>>();
    public static readonly XDataField<bool?> IsUntimedDisabled = new XDataField<bool?>
    {
      Name = (XDataName)"untimed_disabled",
      Type = "boolean",
      Label = "Disabled",
      Description = "Are untimed checkins disabled",
      Converter = values => (bool?)values.FirstOrDefault()
    }.AsSealed<XDataField<bool?>>();
    /// <summary>
    /// Multi-choice field: unlike the single-valued fields, its converter turns every raw value
    /// into a string, so all selections are kept in order. The three options pair a label with the
    /// stored value none, manual or auto. Nothing here stops none from being selected together with
    /// the others.
    /// </summary>
    public static readonly XDataField<IEnumerable<string>> ZoneExitEscalationModes = new XDataField<IEnumerable<string>>
    {
      Name = (XDataName)"zone_exit_escalation_modes",
      Type = "list-multi",
      Options = new XDataOption[3]
      {
        new XDataOption("Do not escalate on zone exit", (object)"none"),
        new XDataOption("Escalate manual check-ins on zone exit", (object)"manual"),
        new XDataOption("Escalate automatic check-ins on zone exit", (object)"auto")
      },
      Label = "Escalate check-in on zone exit",
      Description = "Should a check-in be escalated you leave the zone (check-in location update outside the zone)",
      Converter = values => values.Select<XDataValue, string>((XDataValue x) => (string)x)
    }.AsSealed<XDataField<IEnumerable<string>>>();
  }
}
