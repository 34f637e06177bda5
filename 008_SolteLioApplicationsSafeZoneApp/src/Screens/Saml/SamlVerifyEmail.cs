/*
 * Navigation target for a pending user, holding the server id from the sign-in status and an email
 * address taken from the sign-up info, or from the token callback when that is null.
 */
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Reactive.Linq;
using SolteLio.UI;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.Applications.SafeZoneApp.Screens.Saml
{
	[CancelAsync]
	public sealed class SamlVerifyEmail
	{
		#region Construction

		public SamlVerifyEmail([NotNull] XServerId safeZoneId, [NotNull] EmailAddress emailAddress)
		{
			SafeZoneId   = safeZoneId;
			EmailAddress = emailAddress;
		}
		#endregion

		#region Property Accessors/Mutators

		public XServerId     SafeZoneId   { get; }
		public EmailAddress  EmailAddress { get; }
		#endregion
	}
}
