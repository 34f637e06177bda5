/*
 * Supplies SocketAsyncEventArgs instances wrapped in a Lease. HasInheritedAttribute lets
 * implementations carry the PostSharp contracts declared here.
 */
using System.Net.Sockets;
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Sockets
{
    [HasInheritedAttribute]
    public interface ISocketAsyncEventArgsProvider
    {
        Lease<SocketAsyncEventArgs> Acquire();
    }
}
