/*
 * Immutable message types for the sign-up flow, each exposing the constructor's arguments through
 * get-only properties. Where a parameter is marked NotNull, PostSharp's contract rejects a null
 * argument before the body runs. GetSignUpInfosProgressInfo also offers two shared static
 * instances, one for each progress stage named below.
 */
using System;
using PostSharp.Patterns.Contracts;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.SignUp
{
    [CancelAsync]
    public sealed class SignUpVerifyEmail
    {
        /// <summary>
        /// Both arguments carry the NotNull contract, so a constructed instance cannot hold a null
        /// id or address.
        /// </summary>
        public SignUpVerifyEmail([NotNull] XServerId safeZoneId, [NotNull] EmailAddress emailAddress)
        {
            SafeZoneId = safeZoneId;
            EmailAddress = emailAddress;
        }

        public XServerId SafeZoneId { get; }

        public EmailAddress EmailAddress { get; }
    }

    [CancelAsync]
    public class SignUpSafeZoneSelected
    {
        /// <summary>
        /// A null signUpInfo is rejected by the contract, so SignUpInfo is set whenever
        /// construction succeeds.
        /// </summary>
        public SignUpSafeZoneSelected([NotNull] XSafeZoneUserSignUpInfo signUpInfo)
        {
            SignUpInfo = signUpInfo;
        }

        public XSafeZoneUserSignUpInfo SignUpInfo { get; }
    }

    [CancelAsync]
    public sealed class SignUpSaml
    {
        public SignUpSaml([NotNull] EmailAddress emailAddress, [NotNull] Uri signInUrl)
        {
            SignInUrl = signInUrl;
            EmailAddress = emailAddress;
        }

        public EmailAddress EmailAddress { get; }
        public Uri SignInUrl { get; }
    }

    [CancelAsync]
    public class GetSignUpInfosProgressInfo
    {
        /// <summary>
        /// Unlike the other constructors, progress has no NotNull contract.
        /// </summary>
        public GetSignUpInfosProgressInfo(GetSignUpInfosProgress progress)
        {
            Progress = progress;
        }

        public GetSignUpInfosProgress Progress { get; }
        /// <summary>
        /// Preallocated instances for the two stages; any other progress value still needs the
        /// constructor.
        /// </summary>
        public static readonly GetSignUpInfosProgressInfo GettingLocation = new GetSignUpInfosProgressInfo(GetSignUpInfosProgress.GettingLocation);
        public static readonly GetSignUpInfosProgressInfo GettingSignUps = new GetSignUpInfosProgressInfo(GetSignUpInfosProgress.GettingSignUps);
    }
}
