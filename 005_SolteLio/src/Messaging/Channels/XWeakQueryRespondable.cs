/*
 * Answers queries through an inner XQueryRespondable, while responders added here go through a
 * weak wrapper around that same inner object. A registration there does not by itself keep a
 * responder alive.
 */
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels;

public sealed class XWeakQueryRespondable : IXRespondable, IXQueryable
{
    #region Fields

    private readonly XWeakRespondable _weakRespondable;
    private readonly XQueryRespondable _respondable = new();

    #endregion


    #region Constructors

    public XWeakQueryRespondable()
    {
        // Built in the constructor because a field initializer cannot refer to the instance field
        // _respondable.
        _weakRespondable = new XWeakRespondable(_respondable);
    }

    #endregion


    #region IXQueryable Implementation

    public Task QueryAsync([NotNull] XQueryResponse queryResponse, AsyncOptions asyncOptions)
    {
        return _respondable.QueryAsync(queryResponse, asyncOptions);
    }

    #endregion


    #region IXRespondable Implementation

    public IDisposable AddResponder([NotNull] IXResponder responder)
    {
        return _weakRespondable.AddResponder(responder);
    }

    #endregion
}
