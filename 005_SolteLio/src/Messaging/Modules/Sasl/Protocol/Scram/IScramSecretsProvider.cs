using System.Threading.Tasks;
using SolteLio.Net;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    /// <summary>
    /// This interface is provided by an object that can find <see cref="ScramSecrets"/> for a specific user and hash algorithm.
    /// </summary>
    public interface IScramSecretsProvider
    {
        /// <summary>
        /// Find <see cref="ScramSecrets"/> using a user's identifier and hash algorithm asynchronously.
        /// </summary>
        /// <param name="userId">Unique user identifier of the user.</param>
        /// <param name="mechanism">Hash algorithm mechanism identifier used to find the computed secret of that user.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task<ScramSecrets> FindAsync(XAccountId userId, string mechanism, AsyncOptions asyncOptions);
    }
}
