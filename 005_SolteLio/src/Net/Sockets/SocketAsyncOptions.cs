using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

using System.Threading;

namespace SolteLio.Net.Sockets
{
    // Why don't we have Linger, SendTimeout and ReceiveTimeout?
    //
    // https://github.com/dotnet/corefx/issues/2402
    //
    // "No implementations have ever supported SendTimeout or
    // ReceiveTimeout, so this is just removing unsupported
    // members from the API."
    public partial class SocketAsyncOptions : AsyncOptions
    {
        public SocketAsyncOptions() : this(SocketAsyncEventArgsProvider.Default, CancellationToken.None)
        {
        }

        public SocketAsyncOptions(CancellationToken cancellationToken) : this(SocketAsyncEventArgsProvider.Default, cancellationToken)
        {
        }

        public SocketAsyncOptions(ISocketAsyncEventArgsProvider eventArgsProvider) : this(eventArgsProvider, CancellationToken.None)
        {
        }

        /// <summary>
        /// The copy keeps the other options' provider along with the base settings.
        /// </summary>
        public SocketAsyncOptions([NotNull] SocketAsyncOptions other) : base(other)
        {
            this.EventArgsProvider = other.EventArgsProvider;
        }

        public SocketAsyncOptions([NotNull] ISocketAsyncEventArgsProvider eventArgsProvider, CancellationToken cancellationToken) : base(cancellationToken)
        {
            this.EventArgsProvider = eventArgsProvider;
        }

        public ISocketAsyncEventArgsProvider EventArgsProvider { get; }
    }
}
