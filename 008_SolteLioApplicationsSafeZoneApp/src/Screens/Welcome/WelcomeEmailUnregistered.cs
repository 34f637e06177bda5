/*
 * Immutable holder of a single EmailAddress, set once in the constructor and exposed through a
 * getter-only property.
 */
namespace SolteLio.Applications.SafeZoneApp.Screens.Welcome;

using SolteLio.Net;
using SolteLio.Threading.Tasks;

[CancelAsync]
public sealed class WelcomeEmailUnregistered
{
    public WelcomeEmailUnregistered([NotNull] EmailAddress emailAddress)
    {
        EmailAddress = emailAddress;
    }

    public EmailAddress EmailAddress { get; }
}
