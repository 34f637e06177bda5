using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Diagnostics;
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
	/// <summary>
	/// The side of a stream that opens it: sends the initial stream header, reads the response and
	/// negotiates the offered stream features through its protocol initiators until none is left.
	/// </summary>
	public abstract class XInitiatorStream : XProtocolStream
	{
		XId        _from;
		string     _id;
		CultureInfo _languageCulture;
		List<XProtocolInitiator> _protocolInitiators;

		#region Construction

		protected XInitiatorStream([NotNull] XInitiatorStreamSettings settings) : base(settings)
		{
			// Seal the stream settings, and hold a reference to them
			Settings = settings.AsSealed();
			_from = settings.From;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The local identity: the configured one until resource binding gives the bound id.
		/// </summary>
		public override XId From => SyncRoot.Get(ref _from);
		internal XId FromInternal
		{
			get => SyncRoot.Get(ref _from);
			set => SyncRoot.Set(ref _from, value);
		}
		public override string Id
		{
			get
			{
				lock (SyncRoot.CheckLock())
				{
					if (_id == null)
						throw new InvalidOperationException("Response stream header has not yet been received.");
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
						throw new InvalidOperationException("Response stream header has not yet been received.");
					return _languageCulture;
				}
			}
		}
		protected virtual IEnumerable<XProtocolInitiator> ProtocolInitiators
		{
			get
			{
				// Built once, in the same order the receiving side offers its features.
				if (_protocolInitiators == null)
				{
					lock (SyncRoot.CheckLock())
					{
						if (_protocolInitiators == null)
						{
							var initiators = new List<XProtocolInitiator>();

							if (SupportsScar && Settings.IsScarAllowed)
								initiators.Add(new ScarInitiator(this));

							if (SupportsStarttls)
								initiators.Add(new StarttlsInitiator(this));

							initiators.Add(new SaslInitiator(this));

							if (SupportedCompressionMethods.Any())
								initiators.Add(new CompressionInitiator(this));

							initiators.Add(new BindInitiator(this));

							if (SupportsKeepalives)
								initiators.Add(new KeepaliveInitiator(this));

							// Add any protocol initiators provided by the plugins
							initiators.AddRange(
								Settings.ProtocolProviders.Select(x => x.Create(this)));

							_protocolInitiators = initiators;
						}
					}
				}
				return _protocolInitiators;
			}
		}
		internal XInitiatorStreamSettings Settings { get; }
		public override XId To => Settings.To;
		#endregion

		#region Methods

		/// <summary>
		/// Closes the current stream, optionally sending the specified stream error.
		/// </summary>
		protected override async Task CloseAsyncCore(XStreamError streamError, AsyncOptions asyncOptions)
		{
			// Make sure we do the following even if the task cancels
			asyncOptions = asyncOptions.With(CancellationToken.None);

			if (streamError != null)
				await WriteStreamErrorAsync(streamError, asyncOptions);

			await WriteStreamCloseAsync(asyncOptions);
		}
		/// <summary>
		/// Gets the initial stream header for the current stream state.
		/// </summary>
		protected virtual XStreamHeader GetInitialStreamHeader()
		{
			return new XStreamHeader
			{
				ContentNamespace = XStanzaNames.Namespace,
				From             = From?.ToBare(),
				Language         = Settings.PreferredLanguageCulture?.Name,
				To               = To,
				Version          = Version
			};
		}
		async Task<bool> NegotiateProtocolsAsync(AsyncOptions asyncOptions)
		{
			for (;;) // For each new set of stream features
			{
				var element = await ReadElementAsync(asyncOptions);
				if (element == null)
					throw new XStreamErrorException(XStreamErrors.Closed, true);

				var features = (XStreamFeatures)XValidate.Stream.IsNamed(element, XStreamFeatures.XName, XStreamErrors.BadFormat);

				// The first initiator that wants to negotiate one of the offered features goes next.
				var next = ProtocolInitiators
					.Where(x => x.ShouldNegotiate)
					.Select(x => (Initiator: x, Feature: features.Features.FirstOrDefault(x.IsStreamFeature)))
					.FirstOrDefault(x => x.Feature != null);

				if (next.Initiator == null)
				{
					// A mandatory protocol the server did not offer leaves the stream unusable.
					if (ProtocolInitiators.Any(x => x.IsMandatory && !x.IsNegotiated))
						throw new XStreamErrorException(XStreamErrors.UnsupportedFeature);
					return false;
				}

				await next.Initiator.NegotiateAsync(next.Feature, asyncOptions);

				// A restarting protocol ends this stream header; the others are followed by a new
				// set of features.
				if (next.Initiator.IsRestartRequired)
					return true;
			}
		}
		protected virtual void OnResponseStreamHeader([NotNull] XStreamHeader streamHeader)
		{
			lock (SyncRoot.CheckLock())
			{
				_id = streamHeader.Id;
				_languageCulture = GetCulture(streamHeader.Language ?? Settings.PreferredLanguageCulture?.Name);

				if (streamHeader.ContentNamespace != null && streamHeader.ContentNamespace != XStanzaNames.Namespace)
					throw new XStreamErrorException(XStreamErrors.InvalidNamespace);
			}
		}
		static CultureInfo GetCulture(string language)
		{
			try
			{
				if (language != null)
					return CultureInfo.GetCultureInfo(language);
			}
			catch (CultureNotFoundException)
			{
			}
			return CultureInfo.GetCultureInfo("en");
		}
		protected override async Task OpenAsyncCore(AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
		{
			for (;;) // For stream features restarts
			{
				await WriteStreamOpenAsync(GetInitialStreamHeader(), asyncOptions);
				asyncOptions.ReportProgress(XStreamOpenProgressInfo.InitialStreamHeaderWritten);

				var streamHeader = await ReadStreamOpenAsync(asyncOptions);
				OnResponseStreamHeader(streamHeader);
				asyncOptions.ReportProgress(XStreamOpenProgressInfo.ResponseStreamHeaderRead);

				if (!await NegotiateProtocolsAsync(asyncOptions))
				{
					asyncOptions.ReportProgress(XStreamOpenProgressInfo.StreamFeatureNegotiationCompleted);
					break;
				}

				await RestartAsync(asyncOptions);
				asyncOptions.ReportProgress(XStreamOpenProgressInfo.StreamRestarted);
			}
		}
		#endregion
	}
}
