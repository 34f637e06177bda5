/*
 * Declares the sealed Teltavio settings: a base account id, a maximum count of ids, and a global
 * dispatch flag. The two counts are single-line text fields whose converters cast the first
 * submitted value to a nullable int. Their int meaning therefore rests on that cast and not on the
 * field type.
 */
namespace SolteLio.SafeZone.Integrations.Teltavio.Protocol
{
	using System.Linq;
	using Messaging.Modules.DataForms.Protocol;

	/// <summary>
	/// Configuration fields controlling how alerts are assigned Teltavio account ids.
	/// </summary>
	public class XSafeZoneTeltavioFeatureFields
	{
		public static readonly XDataField<int?> BaseAccountId = new XDataField<int?>
		{
			Name = "base_account_id",
			Type = XDataFieldTypes.TextSingle,
			Label = "Teltavio base account id",
			Description = "The base account id to increment from to distinguish concurrent alerts",
			Converter = values => (int?)values.FirstOrDefault()
		}.AsSealed();

		public static readonly XDataField<int?> MaxAccountIds = new XDataField<int?>
		{
			Name = "max_account_ids",
			Type = XDataFieldTypes.TextSingle,
			Label = "Teltavio max account ids",
			Description = "The maximum number of account ids to assign before cycling back to the base account id",
			Converter = values => (int?)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// Unlike the two counts, this is declared as a Boolean field, and its converter casts the
		/// first value to a nullable bool.
		/// </summary>
		public static readonly XDataField<bool?> IsGlobal = new XDataField<bool?>
		{
			Name = "global",
			Type = XDataFieldTypes.Boolean,
			Label = "Global dispatch",
			Description = "Should alerts for all regions (including outside regions) be dispatched to Teltavio",
			Converter = values => (bool?)values.FirstOrDefault()
		}.AsSealed();
	}
}
