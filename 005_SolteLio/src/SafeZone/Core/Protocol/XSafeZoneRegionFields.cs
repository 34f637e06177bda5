/*
 * Defines the region settings fields as static data-form field definitions, and two forms that
 * group them. Each field gives a wire name, a field type, a label and a description. Its converter
 * reads only the first value it is given and casts it to the field's type. The string, nullable
 * bool and nullable int fields turn "no value" into null, so a missing setting can be told apart
 * from false or zero. The display option is the one exception and falls back to "default". The
 * full form lists all eleven fields, while the alliance form lists a subset of them.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.Core.Protocol
{
	/// <summary>
	/// Holds only static readonly instances, created once when the class is first used and shared
	/// by every form that lists them.
	/// </summary>
	public static class XSafeZoneRegionFields
	{
		/// <summary>
		/// Marked required, unlike most of the other fields. FirstOrDefault yields null for an
		/// empty value list, so the converter returns null there instead of throwing.
		/// </summary>
		public static readonly XDataField<string> DisplayName = new XDataField<string>
		{
			Name = "display_name", 
			Type = "text-single", 
			Label = "Display name", 
			Description = "The name of the region that is displayed in the user interface", 
			IsRequired = true,
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed ();

		/// <summary>
		/// The converter maps an empty value list to "default", the value of the first listed
		/// option. Other values are passed through unchanged and are not checked against the three
		/// options here.
		/// </summary>
		public static readonly XDataField<string> DisplayNameOption = new XDataField<string>
		{
			Name = "display_option", 
			Type = "list-single", 
			Options = new [] {
				new XDataOption("Display the configured region display name (default)", "default"),
				new XDataOption("Display the administrative area (state, province) of the users current geographical location", "administrative_area"),
				new XDataOption("Display the locality (city name) of the users current geographical location", "locality"),
			},
			Label = "Display option", 
			Description = "How to display this region name in the user interface", 
			IsRequired = false,
			Converter = values => (string)values.FirstOrDefault () ?? "default"
		}.AsSealed ();

		/// <summary>
		/// Nullable bool, so an absent value converts to null rather than false.
		/// </summary>
		public static readonly XDataField<bool?> IsDisabled = new XDataField<bool?>
		{
			Name = "disabled",
			Type = "boolean",
			Label = "Hidden",
			Description = "Is this region disabled",
			Converter = values => (bool?)values.FirstOrDefault ()
		}.AsSealed ();

		public static readonly XDataField<bool?> IsHidden = new XDataField<bool?>
		{
			Name = "hidden",
			Type = "boolean",
			Label = "Hidden",
			Description = "Is this region hidden from map views",
			Converter = values => (bool?)values.FirstOrDefault ()
		}.AsSealed ();

		public static readonly XDataField<bool?> IsStrict = new XDataField<bool?>
		{
			Name = "strict",
			Type = "boolean",
			Label = "Strict",
			Description = "Are locations required to be inside this region to raise alerts (ignore accuracy)",
			Converter = values => (bool?)values.FirstOrDefault()
		}.AsSealed();

		public static readonly XDataField<bool?> IsTest = new XDataField<bool?>
		{
			Name = "test",
			Type = "boolean",
			Label = "Test",
			Description = "Is this region designated for testing",
			Converter = values => (bool?)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// Carries an xs:int validation rule, so the value is declared as an integer even though
		/// the field type is text-single. An empty value list converts to null.
		/// </summary>
		public static readonly XDataField<int?> MaxAccuracy = new XDataField<int?>
		{
			Name = "max_accuracy", 
			Type = "text-single", 
			Label = "Max accuracy", 
			Description = "The maximum location accuracy allowed when determining if a location is inside the region", 
			Validate = new XDataValidate { Basic = new XDataValidateBasic(), DataType = "xs:int" },
			Converter = values => (int?)values.FirstOrDefault()
		}.AsSealed ();

		/// <summary>
		/// Uses the same xs:int validation and null-on-empty conversion as the max accuracy field.
		/// </summary>
		public static readonly XDataField<int?> Priority = new XDataField<int?>
		{
			Name = "priority", 
			Type = "text-single", 
			Label = "Priority", 
			Description = "Determines the order in which overlapping regions are processed (highest first)", 
			Validate = new XDataValidate { Basic = new XDataValidateBasic(), DataType = "xs:int" },
			Converter = values => (int?)values.FirstOrDefault()
		}.AsSealed ();

		/// <summary>
		/// Free text with no validation rule, so any string is accepted.
		/// </summary>
		public static readonly XDataField<string> TimeZone = new XDataField<string>
		{
			Name = "timezone", 
			Type = "text-single", 
			Label = "Time zone", 
			Description = "The timezone that this region resides", 
			Converter = values => (string)values.FirstOrDefault ()
		}.AsSealed ();

		public static readonly XDataField<string> Language = new XDataField<string>
		{
			Name = "language", 
			Type = "text-single", 
			Label = "Language", 
			Description = "The language culture used in this region", 
			Converter = values => (string)values.FirstOrDefault ()
		}.AsSealed ();

		public static readonly XDataField<int?> ZOrder = new XDataField<int?>
		{
			Name = "zorder",
			Type = "text-single",
			Label = "Z-Order",
			Description = "The Z-Order to use when rendering region overlays etc",
			Validate = new XDataValidate { Basic = new XDataValidateBasic(), DataType = "xs:int" },
			Converter = values => (int?)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// Lists all eleven fields, in the same order as they are declared above.
		/// </summary>
		public static readonly XDataForm Form = new XDataForm("form") {
			DisplayName, DisplayNameOption, IsDisabled, IsHidden, IsStrict, IsTest, MaxAccuracy, Priority, TimeZone, Language, ZOrder }.AsSealed();

		/// <summary>
		/// Has the same "form" name as the full form but leaves out the hidden and test fields, so
		/// those two are not part of this form.
		/// </summary>
		public static readonly XDataForm AllianceForm = new XDataForm("form") {
			DisplayName, DisplayNameOption, IsDisabled, IsStrict, MaxAccuracy, Priority, TimeZone, Language, ZOrder }.AsSealed();
	}
}
