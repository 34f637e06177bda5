/*
 * Empty navigation target SamlViewModel moves to once a registered user's sign-in completes.
 */
using SolteLio.Threading.Tasks;
using SolteLio.Reactive.Linq;
using SolteLio.UI;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.Applications.SafeZoneApp.Screens.Saml
{
	[CancelAsync]
	public sealed class SamlSignedIn
	{
	}
}
