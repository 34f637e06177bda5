/*
 * Shared, sealed form field definitions for tip category data forms. Each converter takes only the
 * first submitted value.
 */
namespace SolteLio.SafeZone.Tips.Protocol
{
	using System.Linq;
	using SolteLio.Messaging.Modules.DataForms.Protocol;

	public static class XSafeZoneTipCategoryFields
	{
		/// <summary>
		/// This field is required, single-line text. Extra values beyond the first are dropped by
		/// the converter.
		/// </summary>
		public static readonly XDataField<string> DisplayName = new XDataField<string> {
			Name = "display_name",
			Type = "text-single",
			IsRequired = true,
			Label = "Display name",
			Description = "The name of the category that is displayed in the user interface",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// This field is not marked required, so a form may omit it.
		/// </summary>
		public static readonly XDataField<bool?> IsDisabled = new XDataField<bool?> {
			Name = "disabled",
			Type = "boolean",
			Label = "Disabled",
			Description = "Is this category disabled?",
			Converter = values => (bool?)values.FirstOrDefault()
		}.AsSealed();
	}
}
