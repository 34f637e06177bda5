/*
 * Negotiates STARTTLS from the initiating side of a stream. It sends a starttls request and
 * expects a proceed reply. It then has the stream switch to TLS and records the result in the
 * stream's property bag. Other negotiators read that state through Stream.Properties.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Starttls.Protocol
{
	public class StarttlsInitiator : XProtocolInitiator
	{
		public StarttlsInitiator(XInitiatorStream stream) : base(stream)
		{
		}

		public override bool IsMandatory => Stream.Settings.IsTlsRequired;

		public override bool IsNegotiated => Stream.Properties.GetValueOrDefault(StarttlsProperties.IsNegotiated);

		public override bool IsRestartRequired => true;

		/// <summary>
		/// Offered only before TLS is on and before SASL has completed, so TLS is set up ahead of
		/// authentication.
		/// </summary>
		public override bool ShouldNegotiate => !IsNegotiated && Stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled) == false && Stream.Properties.GetValueOrDefault(SaslProperties.IsNegotiated) == false;

		public override bool IsStreamFeature([NotNull] XElement streamFeature)
		{
			return streamFeature.Name == XStarttls.XName;
		}

		protected override async Task<bool> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions)
		{
			Validate.Argument.IsNamed(nameof(streamFeature), streamFeature, XStarttls.XName);
			// Cancellation is dropped for this exchange, so a cancel cannot stop it between the
			// request and the switch to TLS.
			asyncOptions = asyncOptions.With(CancellationToken.None);

			if (!Stream.SupportsStarttls)
				return false;

			await Stream.WriteElementAsync(new XStarttls(), asyncOptions);

			var element = await Stream.ReadElementAsync(asyncOptions);
			// A null read means the peer closed the stream instead of answering.
			if (element == null)
				throw new XStreamErrorException(XStreamErrors.Closed, true);

			XValidate.Stream.IsNamed(element, XStarttlsProceed.XName, XStreamErrors.BadFormat);

			await Stream.StarttlsAsync(asyncOptions);

			Stream.Properties.SetValue(StarttlsProperties.IsNegotiated, true);
			Stream.Properties.SetValue(XStreamProperties.IsTlsEnabled, true);

			return true;
		}
	}

	public static class StarttlsProperties
	{
		public static readonly XProperty<bool> IsNegotiated = new XProperty<bool>("XStarttls.IsNegotiated");
	}
}
