using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.ResourceBinding.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Scar.Protocol;
using SolteLio.Messaging.Modules.Starttls.Protocol;
using SolteLio.Messaging.Modules.StreamCompression.Protocol;
using SolteLio.Messaging.Modules.WhitespaceKeepalives.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Streams
{
	public abstract class XReceiverStream : XProtocolStream
	{
		XNamespace _contentNamespace;
		string     _id;
		CultureInfo _languageCulture;
		XStanza    _pendingStanza;
		string     _preferredLanguage;
		List<XProtocolReceiver> _protocolReceivers;
		bool       _responseStreamHeaderWritten;
		XId        _to;

		#region Construction

		protected XReceiverStream(
			XServerId                  from,
			X509Certificate2           certificate,
			IBindProvider              bindProvider,
			ISaslAuthenticator         saslAuthenticator
		)
			:
			this(new XReceiverStreamSettings(from, certificate, bindProvider, saslAuthenticator))
		{}
		protected XReceiverStream([NotNull] XReceiverStreamSettings settings) : base(settings)
		{
			// Generate a temporary stream id until the initial stream header is received
			var guid = XGuid.NewGuid(); _id = guid.ToString();

			// Seal the stream settings, and hold a reference to them
			Settings = settings.AsSealed();
		}
		#endregion

		#region Properties

		public override XId     From => Settings.From;
		public override string  Id
		{
			get
			{
				lock (SyncRoot.CheckLock())
				{
					if (_id == null)
						throw new InvalidOperationException("Initial stream header has not yet been received.");
					return _id;
				}
			}
		}
		public override CultureInfo LanguageCulture
		{ 
			get
			{
				lock (SyncRoot.CheckLock())
				{
					if (_languageCulture == null)
						throw new InvalidOperationException("Initial stream header has not yet been received.");
					return _languageCulture;
				}
			}
		}
		protected virtual IEnumerable<XProtocolReceiver> ProtocolReceivers
		{
			get
			{
				// Double-checked creation: the list is built once under the lock and then read
				// without it; the order set here is the order features are offered and the order
				// handlers are matched.
				if (_protocolReceivers == null)
				{
					lock (SyncRoot.CheckLock())
					{
						if (_protocolReceivers == null)
						{
							// Create the protocol receivers based on the stream settings
							_protocolReceivers = new List<XProtocolReceiver>();

							// Scar comes before Starttls and Sasl so it is offered first when
							// allowed.
							if (SupportsScar && Settings.IsScarAllowed)
								_protocolReceivers.Add(new ScarReceiver(this));

							if (SupportsStarttls)
								_protocolReceivers.Add(new StarttlsReceiver(this));

							_protocolReceivers.Add(new SaslReceiver(this));

							// With preferred methods set, compression is offered only if at least
							// one is also supported; without them, any supported method is enough.
							if (Settings.PreferredCompressionMethods != null)
							{
								if (SupportedCompressionMethods.Intersect(Settings.PreferredCompressionMethods).Any())
									_protocolReceivers.Add(new CompressionReceiver(this));
							}
							else if (SupportedCompressionMethods.Any())
							{
								_protocolReceivers.Add(new CompressionReceiver(this));
							}

							_protocolReceivers.Add(new BindReceiver(this));

							if (SupportsKeepalives)
								_protocolReceivers.Add(new KeepaliveReceiver(this));

							// Add any protocol receivers provided by the plugins
							_protocolReceivers.AddRange(
								Settings.ProtocolProviders.Select(x => x.Create(this)));
						}
					}
				}
				return _protocolReceivers;
			}
		}
		internal XReceiverStreamSettings Settings { get; }
		public override XId To
		{
			get
			{
				lock (SyncRoot.CheckLock())
				{
					if (_to == null)
						throw new InvalidOperationException("Remote identity has not yet been sent.");
					return _to;
				}
			}
		}
		internal XId ToInternal
		{
			get => SyncRoot.Get(ref _to);
			set => SyncRoot.Set(ref _to, value);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Closes the current stream, optionally sending the specified stream error.
		/// </summary>
		protected override async Task CloseAsyncCore(XStreamError streamError, AsyncOptions asyncOptions)
		{
			// Make sure we do the following even if the task cancels
			asyncOptions = asyncOptions.With(CancellationToken.None);

			// Respond with the stream header first if we never sent a response
			bool sendResponseHeader = !SyncRoot.Get(ref _responseStreamHeaderWritten);
			if (sendResponseHeader)
				await WriteStreamOpenAsync(GetResponseStreamHeader(), asyncOptions);

			// Write the stream error
			if (streamError != null)
				await WriteStreamErrorAsync(streamError, asyncOptions);

			// Close the stream
			await WriteStreamCloseAsync(asyncOptions);
		}
		/// <summary>
		/// Gets the appropriate response stream header for the current stream state.
		/// </summary>
		protected virtual XStreamHeader GetResponseStreamHeader()
		{
			lock (SyncRoot.CheckLock())
			{
				return new XStreamHeader
				{
					ContentNamespace = _contentNamespace,
					From             = From,
					Id               = _id,
					Language         = _languageCulture?.Name,
					To               = _to
				};
			}
		}
		/// <summary>
		/// Gets the appropriate stream features element for the current protocol negotiation state.
		/// </summary>
		protected virtual XStreamFeatures GetStreamFeatures()
		{
			var receivers = ProtocolReceivers;

			var features = new List<XElement>();
			foreach (var x in receivers)
			{
				if (!x.ShouldNegotiate)
					continue;

				features.Add(x.StreamFeature);

				// Features after a mandatory, restarting protocol are withheld, since the restart
				// discards this feature set and they are offered again afterwards.
				if (x.IsMandatory && x.IsRestartRequired)
					return new XStreamFeatures { Features = features };
			}

			return new XStreamFeatures { Features = features };
		}
		async Task<bool> NegotiateProtocolsAsync(AsyncOptions asyncOptions)
		{
			for (;;) // For each new set of stream features
			{
				var feature = GetStreamFeatures();
				await WriteStreamFeaturesAsync(feature, asyncOptions);

				// If there were no protocols to negotiate, we're done
				if (feature.Features.IsEmpty())
				{
					// Make sure there are no negotiations left pending
					if (ProtocolReceivers.Any(x => !x.IsNegotiated && x.IsMandatory))
						throw new XStreamErrorException(XStreamErrors.Closed);

					return false;
				}

				for (;;)
				{
					// Read the next element
					var element = await ReadElementAsync(asyncOptions);

					// No more elements; close the stream
					if (element == null)
					{
						// Make sure there are no negotiations left pending
						if (ProtocolReceivers.Any(x => !x.IsNegotiated && x.IsMandatory))
							throw new XStreamErrorException(XStreamErrors.Closed);

						return false;
					}

					// Try to locate a handler for the element
					var protocol = ProtocolReceivers
						.FirstOrDefault(x => x.IsNegotiationElement(element));

					// There's no appropriate protocol handler; treat as a stanza (which will be an error)
					if (protocol == null)
					{
						// Make sure there are no negotiations left pending
						if (ProtocolReceivers.Any(x => !x.IsNegotiated && x.IsMandatory))
							throw new XStreamErrorException(XStreamErrors.BadFormat);

						// A non-negotiation element ends negotiation and is kept so the first read
						// returns it before anything from the underlying stream.
						lock (SyncRoot.CheckLock())
							_pendingStanza = (XStanza)XValidate.Stream.IsStanza(element);
						return false;
					}

					// The element belongs to a protocol whose stream feature was not offered
					if (feature.Features.All(x => x.Name != protocol.StreamFeature.Name))
						throw new XStreamErrorException(XStreamErrors.BadFormat);

					// A true result means the protocol finished; false means it needs more
					// elements, so the inner loop keeps reading without re-sending features.
					if (await protocol.NegotiateAsync(element, asyncOptions))
					{
						// If the protocol restarts the stream, we're finished with the current stream header
						if (protocol.IsRestartRequired)
							return true;

						// The protocol is finished but didn't restart the stream; we can send the next
						// set of stream features since it's no longer a new stream.
						break;
					}
				}
			}
		}
		protected virtual void OnInitialStreamHeader([NotNull] XStreamHeader streamHeader)
		{
			lock (SyncRoot.CheckLock())
			{
				_contentNamespace = streamHeader.ContentNamespace;
				// The remote identity is set only once: a value already set through ToInternal
				// (for example during sign-in) survives restarts, and the header's from only fills
				// it when it is still empty.
				if (_to == null)
					_to = streamHeader.From?.ToBare();
				// A fresh id is issued for every header, so each restart yields a new stream id
				// that replaces the temporary one from construction.
				_id = XGuid.NewGuid().ToString();
				_preferredLanguage = streamHeader.Language;
				_languageCulture = GetCulture(_preferredLanguage, Settings.LanguageCultures);

				// The namespace is checked only when both it and the remote identity are known; a
				// header with neither passes.
				if (_contentNamespace != null && _to != null && _contentNamespace != XStanzaNames.Namespace)
					throw new XStreamErrorException(XStreamErrors.InvalidNamespace);
			}
		}
		static CultureInfo GetCulture(string preferredLanguage, IEnumerable<CultureInfo> cultures)
		{
			var fallbackCulture = cultures.FirstOrDefault() ?? CultureInfo.GetCultureInfo("en");

			if (preferredLanguage == null)
				return fallbackCulture;

			try
			{
				var preferredCulture = CultureInfo.GetCultureInfo(preferredLanguage);
				// Matching tries the exact culture and then its parent, so "en-GB" falls back to a
				// configured "en"; anything else, an unknown name or a null language gets the
				// first configured culture, or "en" when none are configured.
				var culture = cultures.FirstOrDefault(x => x.Name == preferredCulture.Name)
					?? cultures.FirstOrDefault(x => x.Name == preferredCulture.Parent.Name);
				return culture ?? fallbackCulture;
			}
			catch (CultureNotFoundException)
			{
				return fallbackCulture;
			}
		}
		protected override async Task OpenAsyncCore(AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
		{
			for (;;) // For stream features restarts
			{
				// Read the initial stream header
				var streamHeader = await ReadStreamOpenAsync(asyncOptions);
				asyncOptions.ReportProgress(XStreamOpenProgressInfo.InitialStreamHeaderRead);

				// Validate the initial stream header and extract negotiated properties
				OnInitialStreamHeader(streamHeader);

				// Write the stream header response
				await WriteStreamOpenAsync(GetResponseStreamHeader(), asyncOptions);

				// Marked only after the write completes, so a failed write still lets
				// CloseAsyncCore send a header.
				lock (SyncRoot.CheckLock())
					_responseStreamHeaderWritten = true;

				asyncOptions.ReportProgress(XStreamOpenProgressInfo.ResponseStreamHeaderWritten);

				// Negotiate protocols as long as a stream restart is required
				if (!await NegotiateProtocolsAsync(asyncOptions))
				{
					asyncOptions.ReportProgress(XStreamOpenProgressInfo.StreamFeatureNegotiationCompleted);
					break;
				}

				// After a stream is restarted, recreate a new stream header response
				await RestartAsync(asyncOptions);

				lock (SyncRoot.CheckLock())
					_responseStreamHeaderWritten = false;

				asyncOptions.ReportProgress(XStreamOpenProgressInfo.StreamRestarted);
			}
		}
		/// <summary>
		/// Sends the specified stream features to the remote entity.
		/// </summary>
		protected Task WriteStreamFeaturesAsync([NotNull] XStreamFeatures features, AsyncOptions asyncOptions)
		{
			return WriteElementAsync(features, asyncOptions);
		}
		/// <summary>
		/// Reads and returns the next count stanzas from the stream as an enumerable sequence.
		/// </summary>
		protected override async Task<IEnumerable<XStanza>> ReadAsyncCore([GreaterThan(0)] int count, AsyncOptions asyncOptions)
		{
			lock (SyncRoot.CheckLock())
			{
				// The stanza held back from negotiation is returned alone, even when count is
				// larger; later reads go to the base stream.
				if (_pendingStanza != null)
				{
					var pendingStanza = _pendingStanza;
					_pendingStanza = null;

					return new[] { pendingStanza };
				}
			}

			var stanzas = await base.ReadAsyncCore(count, asyncOptions);
			lock (SyncRoot.CheckLock())
			{
				// Stanzas without a language get the raw language from the client's header, not
				// the matched culture name, so a language not in the configured cultures is still
				// passed through.
				foreach (var stanza in stanzas)
					if (stanza.Language == null)
						stanza.Language = _preferredLanguage;
			}
			return stanzas;
		}
		#endregion
	}
}
