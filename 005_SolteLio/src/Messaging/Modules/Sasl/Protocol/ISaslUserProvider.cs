using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// This interface is provided by an object that can find <see cref="SaslUser"/> objects.
    /// </summary>
    /// <remarks>
    /// Registering an instance of provider allows applications to automatically found <see cref="SaslUser"/> objects.
    /// </remarks>
    public interface ISaslUserProvider
    {
        /// <summary>
        /// Find a user by identifier asynchronously.
        /// </summary>
        /// <param name="id">Unique user identifier of the user.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task<SaslUser> FindAsync([NotNull]XAccountId id, AsyncOptions asyncOptions);

        /// <summary>
        /// Find a user by username asynchronously.
        /// </summary>
        /// <param name="userName">User name of the user.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task<SaslUser> FindAsync([NotEmpty]string userName, AsyncOptions asyncOptions);
    }
}
