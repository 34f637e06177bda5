/*
 * Immutable holder pairing an EmailAddress with a sign-in Uri, both assigned once by the
 * constructor and exposed read-only.
 */
namespace SolteLio.Applications.SafeZoneApp.Screens.Welcome;

using System;
using SolteLio.Net;
using SolteLio.Threading.Tasks;

[CancelAsync]
public sealed class WelcomeEmailSaml
{
    public WelcomeEmailSaml([NotNull] EmailAddress emailAddress, [NotNull] Uri signInUri)
    {
        SignInUri    = signInUri;
        EmailAddress = emailAddress;
    }

    public EmailAddress EmailAddress { get; }
    public Uri          SignInUri    { get; }
}
