/*
 * Shortcuts for creating a new API token for a service and name. CreateSecrets goes through
 * CreateToken, so both results carry the fixed API-TOKEN mechanism and a new token value.
 */
using SolteLio.Messaging.Modules.DataForms.Protocol;
using static Validate;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Token
{
    public static class ApiTokenHelpers
    {
        public static XSaslSecrets CreateSecrets([NotNull] XServerId service, [NotNull] string name)
        {
            Argument.IsNotNull(nameof(service), service);
            Argument.IsNotNull(nameof(name), name);

            return CreateToken(service, name).ToSecrets();
        }

        public static ApiToken CreateToken([NotNull] XServerId service, [NotNull] string name)
        {
            Argument.IsNotNull(nameof(service), service);
            Argument.IsNotNull(nameof(name), name);

            return new ApiToken(service, name);
        }
    }
}
