/*
 * Holds the shared default provider. Each Acquire creates a new SocketAsyncEventArgs and wraps it
 * in a lease whose disposer disposes that same instance.
 */
using System.Net.Sockets;

namespace SolteLio.Net.Sockets
{
    public static class SocketAsyncEventArgsProvider
    {
        private class DefaultSocketAsyncEventArgsProvider : ISocketAsyncEventArgsProvider
        {
            public Lease<SocketAsyncEventArgs> Acquire()
            {
                return Guard.New(() => new SocketAsyncEventArgs())
                    .Get(x => new Lease<SocketAsyncEventArgs>(x, Disposable.Delegate(x.Dispose)));
            }
        }
        
        public static readonly ISocketAsyncEventArgsProvider Default = new DefaultSocketAsyncEventArgsProvider();
    }
}
