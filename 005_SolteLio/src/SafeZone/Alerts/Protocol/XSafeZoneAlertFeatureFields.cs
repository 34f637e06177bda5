/*
 * Declares the sealed data-form fields that configure an alert feature: escalation time, global
 * flag, sound and sound mode. Each converter casts the first submitted value to the field's type,
 * so any further values are ignored. The two list fields fix their allowed values through their
 * options.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public static class XSafeZoneAlertFeatureFields
	{
		/// <summary>
		/// Seconds before an unacknowledged alert is escalated to all responders. Basic validation
		/// with data type xs:int keeps input within a 32-bit signed integer. For example, 300 means
		/// five minutes.
		/// </summary>
		public static readonly XDataField<int?> EscalationTime = new XDataField<int?>
		{
			Name = "escalation_time",
			Type = "text-single",
			Label = "Escalation time",
			Description = "The number of seconds after which an unacknowledged alert should be escalated to all responders",
			Validate = new XDataValidate
			{
				Basic = new XDataValidateBasic(),
				DataType = "xs:int"
			},
			Converter = values => (int?) values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// A nullable boolean, so readers must handle a missing value as well as true and false.
		/// </summary>
		public static readonly XDataField<bool?> IsGlobal = new XDataField<bool?>
		{
			Name = "global",
			Type = "boolean",
			Label = "Global alert",
			Description = "Should users be able to raise this alert type anywhere globally (regardless of region definitions)",
			Converter = values => (bool?) values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// Each option pairs a display label with the stored value. For example, choosing Echo
		/// stores "echo".
		/// </summary>
		public static readonly XDataField<string> Sound = new XDataField<string>
		{
			Name = "sound",
			Type = "list-single",
			Label = "Sound",
			Options =
			[
				new XDataOption("Default", "default"),
				new XDataOption("Warble", "warble"),
				new XDataOption("Echo", "echo"),
				new XDataOption("High", "high"),
				new XDataOption("Springy", "springy"),
				new XDataOption("Vibrate", "vibrate"),
				new XDataOption("Silent", "silent")
			],
			Description = "Sound to make when an alert is raised",
			Converter = values => (string) values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The stored value is "once" or "loop"; loop repeats the alert sound after an alert is
		/// raised.
		/// </summary>
		public static readonly XDataField<string> SoundMode = new XDataField<string>
		{
			Name = "sound_mode",
			Type = "list-single",
			Label = "Sound Mode",
			Options =
			[
				new XDataOption("Once", "once"),
				new XDataOption("Loop", "loop")
			],
			Description = "Option to loop alert sounds when an alert has been raised",
			Converter = values => (string) values.FirstOrDefault()
		}.AsSealed();
	}
}
