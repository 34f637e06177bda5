/*
 * Declares sealed data-form field descriptors for the disconnection-timeout feature: an on/off
 * flag, a timeout in minutes, and the user group to watch. Each converter takes the first value it
 * receives. Only the timeout carries a validation rule.
 */
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
	public static class XSafeZoneCheckInDisconnectionFeatureFields
	{
		#region Is Disconnection Timeout Enabled
		public static readonly XDataField<bool?> IsDisconnectionTimeoutEnabled = new XDataField<bool?>
		{
			Name = "disconnection_timeout_enabled", Type = "boolean", Label = "Disconnection timeout enabled", Description = "Should disconnection timeout checking be enabled",
			Converter = values => values.FirstOrDefault()
		}.AsSealed();
		#endregion

		#region Disconnection Timeout
		/// <summary>
		/// Declared as "text-single" rather than a numeric form type, but converted to int?. The
		/// Range bounds are strings (25 to 55 minutes), as the data-form validation model expects,
		/// and they are declared here rather than checked.
		/// </summary>
		public static readonly XDataField<int?> DisconnectionTimeout = new XDataField<int?>
		{
			Name = "disconnection_timeout", Type = "text-single", Label = "Disconnection timeout in minutes", Description = "The timeout in minutes after the last location update that a checkin is considered disconnected",
			Converter = values => values.FirstOrDefault(),
			Validate = new XDataValidate
			{
				Range = new XDataValidateRange
				{
					Min = "25",
					Max = "55"
				}
			}
		}.AsSealed();
		#endregion

		#region Disconnection User Group Id
		/// <summary>
		/// The value is carried as a single-line text field and converted to an XStringId from the
		/// first value supplied.
		/// </summary>
		public static readonly XDataField<XStringId> DisconnectionUserGroupId = new XDataField<XStringId>
		{
			Name = "disconnection_user_group", Type = "text-single", Label = "User Group to check for disconnections", Description = "The user group that users must be in to be checked for disconnection timeouts",
			Converter = values => values.FirstOrDefault()
		}.AsSealed();
		#endregion
	}
}
