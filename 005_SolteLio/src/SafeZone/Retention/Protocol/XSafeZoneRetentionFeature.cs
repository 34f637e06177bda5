/*
 * Declares the sealed data-form fields that configure data retention, plus the retention XML
 * namespace. Each day-count field is a single-line text field with basic validation of datatype
 * xs:int. Its converter reads only the first submitted value as a nullable int. A single boolean
 * field turns every retention policy off, per its description. All fields pass through AsSealed
 * before being stored in the shared static fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.Retention.Protocol;

/// <summary>
/// The Name strings are the keys of submitted form fields, so renaming one changes which submitted
/// value is read.
/// </summary>
public static class SafeZoneRetentionFields
{
	/// <summary>
	/// Both the xs:int validation and the converter apply; the converter looks only at the first
	/// value, so any further values for this field are ignored.
	/// </summary>
	public static readonly XDataField<int?> AlertHistoryDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "alert_history_days",
		Type = "text-single",
		Label = "Alert History Days",
		Description = "How many days to retain alert history data for",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});

	public static readonly XDataField<int?> AssetHistoryDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "asset_history_days",
		Type = "text-single",
		Label = "Asset History Days",
		Description = "How many days to retain asset history data for",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});

	public static readonly XDataField<int?> CheckInHistoryDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "checkin_history_days",
		Type = "text-single",
		Label = "Check-In History Days",
		Description = "How many days to retain check-in history data for",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});

	/// <summary>
	/// Follows the same validation and conversion pattern as the history fields, so a change to
	/// that pattern should be made across all eight day-count fields.
	/// </summary>
	public static readonly XDataField<int?> DeletedUsersDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "deleted_users_days",
		Type = "text-single",
		Label = "Deleted Users Days",
		Description = "How many days to retain user records that have been marked for deletion",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});

	/// <summary>
	/// The only field in this class with a boolean type and no Validate block; its converter casts
	/// the first submitted value to a nullable bool.
	/// </summary>
	public static readonly XDataField<bool?> IsDisabled = ISealableExtensions.AsSealed(new XDataField<bool?>
	{
		Name = "disabled",
		Type = "boolean",
		Label = "Disabled",
		Description = "Disabled all data retention policies (default is enabled)",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	});

	public static readonly XDataField<int?> MessageHistoryDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "message_history_days",
		Type = "text-single",
		Label = "Message History Days",
		Description = "How many days to retain message history data for",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});

	public static readonly XDataField<int?> NotificationHistoryDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "notification_history_days",
		Type = "text-single",
		Label = "Notification History Days",
		Description = "How many days to retain notification history data for",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});

	public static readonly XDataField<int?> TipHistoryDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "tip_history_days",
		Type = "text-single",
		Label = "Tip History Days",
		Description = "How many days to retain tip history data for",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});

	/// <summary>
	/// The label and description narrow this count to closed chat sessions, though its key keeps
	/// the plain chat_history_days form.
	/// </summary>
	public static readonly XDataField<int?> ChatHistoryDays = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "chat_history_days",
		Type = "text-single",
		Label = "Chat History (Closed Sessions) Days",
		Description = "How many days to retain closed chat session data for",
		Validate = new XDataValidate
		{
			Basic = new XDataValidateBasic(),
			DataType = "xs:int"
		},
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});
}

/// <summary>
/// Retention protocol namespace, declared alongside the fields and following the same urn pattern
/// as the operator namespace.
/// </summary>
public static class XSafeZoneRetentionNames
{
	public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:retention";
}
