/*
 * Base type for acceptors that asynchronously produce an IXStream from receiver stream settings;
 * each concrete subclass supplies AcceptAsync.
 */
using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Acceptors;

public abstract class XAcceptor : FaultableDisposableObject, IXAcceptor
{
    #region Constructors

    protected XAcceptor()
    {
    }

    #endregion


    #region IXAcceptor Implementation

    public abstract Task<IXStream> AcceptAsync([NotNull] XReceiverStreamSettings settings, AsyncOptions asyncOptions);

    #endregion
}
