/*
 * Pairs a received request with at most one reply. Each Set method builds a response packet from
 * the request, stores it, then passes it to the callback given at construction. Any second Set
 * call throws.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    public sealed class SmppQuery
    {
        private readonly Action<SmppPacket> _responseAction;
        private SmppPacket _response;

        public SmppQuery([NotNull] SmppPacket request, [NotNull] Action<SmppPacket> responseAction)
        {
            Request = request;
            _responseAction = responseAction;
        }

        public bool HasResponse { get { return _response != null; } }

        public SmppPacket Request { get; }

        public SmppPacket Response
        {
            get
            {
                ThrowIfNoResponse();

                return _response;
            }
        }

        public void SetGenericResponse(SmppCommandStatus status)
        {
            ThrowIfHasResponse();

            _response = Request.ToGenericResponse(status);
            // The response is stored before the callback runs, so if the callback throws, the
            // query still counts as answered and a retry throws.
            _responseAction.Invoke(_response);
        }

        public void SetResponse(SmppCommandStatus status)
        {
            ThrowIfHasResponse();

            _response = Request.ToResponse(status);
            _responseAction.Invoke(_response);
        }

        public void SetResponse([NotNull] Commands.ISmppCommand response)
        {
            // The id check runs before the already-answered check, so a wrong command fails with
            // ArgumentException even after a response exists. The request's sequence number always
            // replaces the command's own.
            if (!response.Id.IsResponseFor(Request.CommandId))
                throw new ArgumentException("response command id is not a valid for the request command id.");

            ThrowIfHasResponse();

            _response = response.ToPacket().WithSequenceNumber(Request.SequenceNumber);
            _responseAction.Invoke(_response);
        }

        private void ThrowIfHasResponse()
        {
            if (_response != null)
                throw new InvalidOperationException("A response has already been set.");
        }

        private void ThrowIfNoResponse()
        {
            if (_response == null)
                throw new InvalidOperationException("A response has not yet been set.");
        }
    }
}
