/*
 * Applies a profile to a socket passed in. The inherited PostSharp NotNull contract rejects a null
 * socket in every implementation.
 */
using System.Net.Sockets;
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Sockets
{
    [HasInheritedAttribute]
    public interface ISocketProfile
    {
        void Apply([NotNull] Socket socket);
    }
}
