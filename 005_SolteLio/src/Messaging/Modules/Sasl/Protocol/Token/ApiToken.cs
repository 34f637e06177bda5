/*
 * Holds an API token credential's mechanism name, service, name and token. It is built either
 * fresh for a service and name, or from stored SASL secrets. ToSecrets converts it back into an
 * XSaslSecrets whose Id is the token's text and whose data form carries the name and token.
 */
using SolteLio.Messaging.Modules.DataForms.Protocol;
using static Validate;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Token
{
    public class ApiToken
    {
        public ApiToken([NotNull] XServerId service, [NotNull] string name)
        {
            Argument.IsNotNull(nameof(service), service);
            Argument.IsNotNull(nameof(name), name);

            // A fresh token always gets this fixed mechanism name, whatever the service.
            AlgorithmName = "API-TOKEN";
            Service = service;
            Name = name;
            Token = new XStringId();
        }

        public ApiToken([XValid] XSaslSecrets secrets)
        {
            Argument.IsNotNull(nameof(secrets), secrets);

            AlgorithmName = secrets.Mechanism;
            Service = secrets.Service;
            // Name and token come from the secrets' data form through the shared field
            // definitions, so missing fields leave these properties at their defaults.
            Name = ApiTokenFields.Name.GetValueOrDefault(secrets.DataForm);
            Token = ApiTokenFields.Token.GetValueOrDefault(secrets.DataForm);
        }

        public string AlgorithmName { get; }
        public string Name { get; }
        public XStringId Token { get; }
        public XServerId Service { get; }

        public XSaslSecrets ToSecrets()
        {
            return new XSaslSecrets
            {
                Id = Token.ToString(),
                Mechanism = AlgorithmName,
                Service = Service,
                DataForm = new ApiTokenFormFields
                {
                    Name = Name,
                    Token = Token
                }
            };
        }
    }
}
