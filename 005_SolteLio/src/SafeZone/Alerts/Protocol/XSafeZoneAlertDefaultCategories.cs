/*
 * Builds the three built-in alert categories, each enabled, each with a fixed id and a data form
 * holding only its display name, with field metadata removed by WithoutMetadata.
 */
using System.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertDefaultCategories
	{
		public static readonly XSafeZoneAlertCategory Resolved = new XSafeZoneAlertCategory
		{
			Id = "default-category-resolved",
			DataForm = new XDataForm
			{
				{XSafeZoneAlertCategoryFields.DisplayName, "Resolved"}
			}.WithoutMetadata(),
			Enabled = true
		};

		public static readonly XSafeZoneAlertCategory FalseAlarm = new XSafeZoneAlertCategory
		{
			Id = "default-category-false-alarm",
			DataForm = new XDataForm
			{
				{XSafeZoneAlertCategoryFields.DisplayName, "False Alarm"}
			}.WithoutMetadata(),
			Enabled = true
		};

		public static readonly XSafeZoneAlertCategory Other = new XSafeZoneAlertCategory
		{
			Id = "default-category-other",
			DataForm = new XDataForm
			{
				{XSafeZoneAlertCategoryFields.DisplayName, "Other"}
			}.WithoutMetadata(),
			Enabled = true
		};

		/// <summary>
		/// Lists the built-in categories in the order Resolved, False Alarm, Other. These are
		/// shared static objects, and every caller of All gets the same instances.
		/// </summary>
		public static readonly IEnumerable<XSafeZoneAlertCategory> All = [
			Resolved,
			FalseAlarm,
			Other
		];
	}
}
