/*
 * Bundles a server id, a secret store, the SMS auth client service and the sign-in service as
 * read-only properties. The constructor sets each one once, and none is replaced afterwards, in
 * the same settings pattern as SmsAuthClientServiceSettings.
 */
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = @"regex:^.+Async$", AttributeTargetParameters = @"regex:^(cancellationToken|asyncOptions)$")]
    public class SmsAuthServiceSettings : Settings
    {
        [PreserveAttribute]
        public SmsAuthServiceSettings([NotNull] XServerId serviceId, [NotNull] ISecretService secretService, [NotNull] ISmsAuthClientService authClientService, [NotNull] ISignInService signInService)
        {
            ServiceId = serviceId;
            SecretService = secretService;
            AuthClientService = authClientService;
            SignInService = signInService;
        }

        public ISmsAuthClientService AuthClientService { get; }

        public ISecretService SecretService { get; }

        public XServerId ServiceId { get; }

        public ISignInService SignInService { get; }
    }
}
