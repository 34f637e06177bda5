/*
 * Answers client-side SMPP queries: RespondAsync calls the dispatching RespondAsyncCore, which
 * picks a typed handler by command id, and afterwards guarantees the query carries a response.
 * Subclasses override the deliver or submit-multiple handlers, and any path that sets no response
 * leaves the query with a SystemError generic response.
 */
using System.Threading.Tasks;
using SolteLio.Net.Smpp.Commands;
using SolteLio.Threading.Tasks;
using PostSharp.Aspects.Internals;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    /// <summary>
    /// Abstract implementation of <see cref="ISmppClientPacketProcessor"/>.
    /// </summary>
    public abstract class SmppClientPacketProcessor : ISmppClientPacketProcessor
    {
        #region Fields

        /// <summary>
        /// An implementation of <see cref="SmppClientPacketProcessor"/> that does nothing.
        /// </summary>
        public static readonly ISmppClientPacketProcessor Null;

        #endregion

        #region Static Constructor

        /// <summary>
        /// Null is created once, before the type is first used.
        /// </summary>
        static SmppClientPacketProcessor()
        {
            Null = new NullSmppPacketProcessor();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// A null implementation of <see cref="SmppClientPacketProcessor"/>.
        /// </summary>
        private class NullSmppPacketProcessor : SmppClientPacketProcessor
        {
            protected override Task RespondAsyncCore([NotNull] ISmppQueryable queryable, [NotNull] SmppQuery query, [NotNull] SmppDeliverShortMessageRequest request, AsyncOptions asyncOptions)
            {
                return Task.CompletedTask;
            }

            protected override Task RespondAsyncCore([NotNull] ISmppQueryable queryable, [NotNull] SmppQuery query, [NotNull] SmppSubmitMultipleShortMessagesRequest request, AsyncOptions asyncOptions)
            {
                return Task.CompletedTask;
            }
        }

        #endregion

        #region Methods

        public async Task RespondAsync([NotNull] ISmppQueryable queryable, [NotNull] SmppQuery query, AsyncOptions asyncOptions)
        {
            try
            {
                await RespondAsyncCore(queryable, query, asyncOptions);
            }
            finally
            {
                // Runs even when a handler throws, so every query ends with a response while the
                // exception still propagates. Unhandled command ids and the Null processor's
                // handlers both end here with SystemError.
                if (!query.HasResponse)
                    query.SetGenericResponse(SmppCommandStatus.SystemError);
            }
        }

        protected virtual Task RespondAsyncCore([NotNull] ISmppQueryable queryable, [NotNull] SmppQuery query, AsyncOptions asyncOptions)
        {
            // Wraps the raw request in the typed request class matching its command id, then calls
            // the overload for that type.
            switch (query.Request.CommandId)
            {
                case SmppCommandId.DeliverShortMessageRequest:
                    return RespondAsyncCore(queryable, query, new SmppDeliverShortMessageRequest(query.Request), asyncOptions);

                case SmppCommandId.SubmitMultipleShortMessagesRequest:
                    return RespondAsyncCore(queryable, query, new SmppSubmitMultipleShortMessagesRequest(query.Request), asyncOptions);

                // Other command ids get no handler, so RespondAsync fills in a SystemError
                // response.
                default:
                    return Task.CompletedTask;
            }
        }

        /// <summary>
        /// This default sets no response, so unless it is overridden a deliver request is answered
        /// with SystemError by RespondAsync.
        /// </summary>
        protected virtual Task RespondAsyncCore([NotNull] ISmppQueryable queryable, [NotNull] SmppQuery query, [NotNull] SmppDeliverShortMessageRequest request, AsyncOptions asyncOptions)
        {
            return Task.CompletedTask;
        }

        protected virtual Task RespondAsyncCore([NotNull] ISmppQueryable queryable, [NotNull] SmppQuery query, [NotNull] SmppSubmitMultipleShortMessagesRequest request, AsyncOptions asyncOptions)
        {
            return Task.CompletedTask;
        }

        #endregion
    }
}
