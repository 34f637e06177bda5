/*
 * Immutable holder of one EmailAddress, set once in the constructor and exposed through a
 * read-only property.
 */
namespace SolteLio.Applications.SafeZoneApp.Screens.Welcome;

using SolteLio.Net;
using SolteLio.Threading.Tasks;

[CancelAsync]
public sealed class WelcomeEmailPreRegistered
{
    public WelcomeEmailPreRegistered([NotNull] EmailAddress emailAddress)
    {
        EmailAddress = emailAddress;
    }

    public EmailAddress EmailAddress { get; }
}
