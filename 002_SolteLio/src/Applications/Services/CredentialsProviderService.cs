/*
 * Holds a single SASL credentials provider created with the service; the client channel service
 * passes it to every client it builds and reads its CredentialsError.
 */
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    public class CredentialsProviderService : Service, ICredentialsProviderService
    {
        #region Constructors

        [Preserve]
        public CredentialsProviderService()
        {
        }

        #endregion


        #region Properties

        public ISaslCredentialsProvider CredentialsProvider { get; } = new SaslCredentialsProvider();

        #endregion
    }
}
