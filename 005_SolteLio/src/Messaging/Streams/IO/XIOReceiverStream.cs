using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using SolteLio.Validation;

namespace SolteLio.Messaging.Streams.IO
{
	/// <summary>
	/// Hands all I/O to an XIOStream and adds flushing after open, write and close.
	/// </summary>
	public class XIOReceiverStream : XReceiverStream
	{
		private readonly XIOStream _ioStream;
        
		internal XIOReceiverStream([NotNull] XIOStream ioStream, XReceiverStreamSettings settings) : base(settings)
		{
			_ioStream = ioStream;

			// Faults in the wrapped handler are passed on to this stream.
			Faultable.TryFaultWith(_ioStream);
		}

		public XIOReceiverStream(Stream stream, XReceiverStreamSettings settings) : this(
			stream, false, settings)
		{
		}

		public XIOReceiverStream([CanRead] [CanWrite] Stream stream, bool ownsStream,
			XReceiverStreamSettings settings) : base(settings)
		{
			_ioStream = new XIOStream(stream, ownsStream, settings);

			Faultable.TryFaultWith(_ioStream);
		}

		protected override void OnDisposing()
		{
			// Disposes the wrapped handler before the base cleanup. Whether the byte stream itself
			// closes follows the ownsStream flag given to the handler.
			using (_ioStream)
			{
			}

			base.OnDisposing();
		}

		public bool AutoFlush
		{
			get => _ioStream.AutoFlush;
			set => _ioStream.AutoFlush = value;
		}

		public override IEnumerable<string> SupportedCompressionMethods => XIOStream.SupportedCompressionMethods;

		public override bool SupportsKeepalives => true;

		public override bool SupportsScar => true;

		public override bool SupportsStarttls => true;

		protected override async Task CloseAsyncCore(XStreamError streamError, AsyncOptions asyncOptions)
		{
			// The flush comes after the base close, so the close data written there reaches the
			// underlying stream even when it is buffered.
			await base.CloseAsyncCore(streamError, asyncOptions);
			await _ioStream.FlushAsync(asyncOptions);
		}

		protected override Task CompressAsyncCore(string method, AsyncOptions asyncOptions)
		{
			return _ioStream.CompressAsync(method, asyncOptions);
		}

		protected override Task KeepaliveAsyncCore(TimeSpan interval, AsyncOptions asyncOptions)
		{
			return _ioStream.KeepaliveAsync(interval, asyncOptions);
		}

		protected override void OnInitialStreamHeader([NotNull(AttributePriority = 2)] XStreamHeader streamHeader)
		{
			// Replies on this stream go back to the peer that opened it, so the header's From
			// becomes the outgoing To before the base class handles the header.
			_ioStream.To = streamHeader.From;

			base.OnInitialStreamHeader(streamHeader);
		}

		protected override async Task OpenAsyncCore(AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
		{
			// Keepalives start only after the base open has run and the opening data has been
			// flushed, so no keepalive goes out ahead of the stream header.
			await base.OpenAsyncCore(asyncOptions);
			await _ioStream.FlushAsync(asyncOptions);

			if (_ioStream.IsKeepaliveEnabled)
				_ioStream.IsKeepaliveActive = true;
		}

		protected override Task<IEnumerable<XElement>> ReadElementsAsyncCore(int count, AsyncOptions asyncOptions)
		{
			return _ioStream.ReadElementsAsync(count, asyncOptions);
		}

		protected override Task<XStreamHeader> ReadStreamOpenAsyncCore(AsyncOptions asyncOptions)
		{
			return _ioStream.ReadStreamOpenAsync(asyncOptions);
		}

		protected override Task RestartAsyncCore(AsyncOptions asyncOptions)
		{
			return _ioStream.RestartAsync(asyncOptions);
		}

		protected override Task StarttlsAsyncCore(AsyncOptions asyncOptions)
		{
			return _ioStream.StarttlsAsync(asyncOptions);
		}

		protected override Task WaitUntilRemoteClosedAsyncCore(AsyncOptions asyncOptions)
		{
			return _ioStream.RemoteCloseAsync(asyncOptions);
		}

		protected override async Task WriteAsyncCore([NotNull(AttributePriority = 2)] IEnumerable<XStanza> stanzas,
			AsyncOptions asyncOptions)
		{
			// Writes ignore the caller's cancellation token, so a stanza batch is never abandoned
			// part way through, which would leave broken XML on the wire. The other options still
			// pass through.
			asyncOptions = asyncOptions.With(CancellationToken.None);

			await base.WriteAsyncCore(stanzas, asyncOptions);
			await _ioStream.FlushAsync(asyncOptions);
		}

		protected override Task WriteElementsAsyncCore(IEnumerable<XElement> elements, AsyncOptions asyncOptions)
		{
			return _ioStream.WriteElementsAsync(elements, asyncOptions);
		}

		protected override Task WriteStreamCloseAsyncCore(AsyncOptions asyncOptions)
		{
			return _ioStream.WriteStreamCloseAsync(asyncOptions);
		}

		protected override Task WriteStreamOpenAsyncCore(XStreamHeader streamHeader, AsyncOptions asyncOptions)
		{
			return _ioStream.WriteStreamOpenAsync(streamHeader, asyncOptions);
		}
	}
}
