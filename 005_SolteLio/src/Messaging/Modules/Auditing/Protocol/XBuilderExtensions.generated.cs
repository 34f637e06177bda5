/*
 * Builds audit tags under the "audit" prefix, marking the account a record belongs to and the
 * record type.
 */
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;
using static Validate;

namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
	public static class XBuilderExtensions
	{
		public static XTag AuditAccountIdTag(this XBuilder<XTag> builder, [NotNull] XBareId value)
		{
			Argument.IsNotNull(nameof(value), value);

			// The bare id is converted to a general id before it is turned into a string for the
			// tag value.
			return XTag.Build.Tag("audit", "account", (string)(XId)value);
		}

		public static XTag AuditRecordTypeTag(this XBuilder<XTag> builder, [NotEmpty] string value)
		{
			Argument.IsNotNullOrEmpty(nameof(value), value);

			return XTag.Build.Tag("audit", "type", value);
		}

		/// <summary>
		/// Uses the literal "none" as the account value for records that have no account.
		/// </summary>
		public static XTag NoneAuditAccountIdTag(this XBuilder<XTag> builder)
		{
			return XTag.Build.Tag("audit", "account", "none");
		}
	}
}
