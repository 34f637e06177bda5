/*
 * Provides a shared IXSendable that drops every stanza and reports completion at once.
 */
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels;

public static class XSendable
{
    #region Constructors

    public static readonly IXSendable Null = new NullSendable();

    #endregion


    #region Classes

    private class NullSendable : IXSendable
    {
        #region IXSendable Implementation

        public Task SendAsync(XStanza stanza, AsyncOptions asyncOptions)
        {
            // Nothing is checked, so a null stanza also completes successfully.
            return Task.CompletedTask;
        }

        #endregion
    }

    #endregion
}
