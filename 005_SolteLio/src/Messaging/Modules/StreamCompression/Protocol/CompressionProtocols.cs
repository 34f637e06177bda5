/*
 * Negotiates stream compression for both sides of a stream. Each side's constructor narrows the
 * stream's supported methods to the configured preferred ones when such a list is set. The
 * receiver advertises that list as its stream feature. The initiator intersects the list with the
 * methods the receiver offers, sends a compress request for the first one, and switches the stream
 * on a compressed reply. Both sides record success and the chosen method in Stream.Properties, and
 * the XFragment types below wrap the XML elements of this exchange.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Linq;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.StreamCompression.Protocol
{
	public class CompressionInitiator : XProtocolInitiator
	{
		public CompressionInitiator([NotNull] XInitiatorStream stream) : base(stream)
		{
			// Example: supported [a, b, c] and preferred [c, a] give [a, c], because Intersect
			// keeps the order of the first sequence.
			var methods = (IEnumerable<string>)stream.SupportedCompressionMethods;
			if (stream.Settings.PreferredCompressionMethods != null)
				methods = methods.Intersect(stream.Settings.PreferredCompressionMethods);

			// Materialised once, so ShouldNegotiate can test for emptiness without running the
			// intersection again.
			_methods = methods.ToArray();
		}

		public override bool IsMandatory => false;

		public override bool IsNegotiated => Stream.Properties.GetValueOrDefault(CompressionProperties.IsNegotiated);

		public override bool IsRestartRequired => true;

		/// <summary>
		/// When TLS is required, compression waits until TLS is on; with no usable local methods it
		/// is never attempted.
		/// </summary>
		public override bool ShouldNegotiate => !IsNegotiated && !_methods.IsEmpty() && (Stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled) || !Stream.Settings.IsTlsRequired);

		public override bool IsStreamFeature([NotNull] XElement streamFeature)
		{
			return streamFeature.Name == XCompression.XName;
		}

		protected override async Task<bool> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions)
		{
			Validate.Argument.IsNamed(nameof(streamFeature), streamFeature, XCompression.XName);
			// No cancellation during the request, the reply and the switch to compression, which
			// must happen together.
			asyncOptions = asyncOptions.With(CancellationToken.None);

			var features = (XCompression)streamFeature;
			var methods = features.Methods;

			// Local order wins: local [a, c] against offered [c, a] picks a as the first method
			// below.
			if (_methods != null)
				methods = _methods.Intersect(methods);

			// If the two sides share no method, the feature is skipped without sending anything.
			if (methods.IsEmpty())
				return false;

			var compress = new XCompress
			{
				Method = methods.FirstOrDefault()
			};

			await Stream.WriteElementAsync(compress, asyncOptions);

			var element = await Stream.ReadElementAsync(asyncOptions);
			if (element == null)
				throw new XStreamErrorException(XStreamErrors.Closed, true);

			XValidate.Stream.IsNamed(element, XCompressed.XName, XStreamErrors.BadFormat);

			// The switch happens only after the compressed reply has been read, so that reply is
			// still read uncompressed.
			await Stream.CompressAsync(compress.Method, asyncOptions);

			Stream.Properties.SetValue(CompressionProperties.IsNegotiated, true);
			Stream.Properties.SetValue(CompressionProperties.Method, compress.Method);

			return true;
		}

		private readonly IEnumerable<string> _methods;
	}

	public class CompressionReceiver : XProtocolReceiver
	{
		public CompressionReceiver([NotNull] XReceiverStream stream) : base(stream)
		{
			var methods = (IEnumerable<string>)stream.SupportedCompressionMethods;
			if (stream.Settings.PreferredCompressionMethods != null)
				methods = methods.Intersect(stream.Settings.PreferredCompressionMethods);

			// Sealed once at construction; the same element serves as the advertised feature and
			// as the list that incoming requests are checked against.
			_compression = new XCompression { Methods = methods }.AsSealed();
		}

		public override bool IsMandatory => false;

		public override bool IsNegotiated => Stream.Properties.GetValueOrDefault(CompressionProperties.IsNegotiated);

		public override bool IsRestartRequired => true;

		/// <summary>
		/// Unlike the initiator, an empty method list does not stop the feature from being offered.
		/// </summary>
		public override bool ShouldNegotiate => !IsNegotiated && (Stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled) || !Stream.Settings.IsTlsRequired);

		public override XElement StreamFeature => _compression;

		public override bool IsNegotiationElement([NotNull] XElement element)
		{
			return element.Name == XCompress.XName;
		}

		protected override async Task<bool> NegotiateAsyncCore(XElement element, AsyncOptions asyncOptions)
		{
			Validate.Argument.IsNamed(nameof(element), element, XCompress.XName);
			asyncOptions = asyncOptions.With(CancellationToken.None);

			var compress = (XCompress)element;

			// An unknown or missing method gets an unsupported-method failure and the stream stays
			// uncompressed; returning false reports that the negotiation did not complete.
			if (!_compression.Methods.Contains(compress.Method))
			{
				var failure = new XCompressionFailure
				{
					CompressionError = new XCompressionUnsupportedMethod()
				};

				await Stream.WriteElementAsync(failure, asyncOptions);
				return false;
			}

			// The confirmation is written before CompressAsync, so the peer receives it
			// uncompressed.
			var compressed = new XCompressed();
			await Stream.WriteElementAsync(compressed, asyncOptions);

			await Stream.CompressAsync(compress.Method, asyncOptions);

			Stream.Properties.SetValue(CompressionProperties.IsNegotiated, true);
			Stream.Properties.SetValue(CompressionProperties.Method, compress.Method);

			return true;
		}

		private readonly XCompression _compression;
	}

	/// <summary>
	/// Property keys that both sides share through Stream.Properties.
	/// </summary>
	public static class CompressionProperties
	{
		public static readonly XProperty<bool> IsNegotiated = new XProperty<bool>("XCompression.IsNegotiated");

		public static readonly XProperty<string> Method = new XProperty<string>("XCompression.Method");
	}

	public static class XCompressionNames
	{
		public static readonly XNamespace FeaturesNamespace = "http://jabber.org/features/compress";

		public static readonly XNamespace ProtocolNamespace = "http://jabber.org/protocol/compress";
	}

	/// <summary>
	/// Feature element with one method child per offered name; Methods is read and written through
	/// those children.
	/// </summary>
	public class XCompression : XFragment<XCompression>
	{
		public static explicit operator XCompression(XElement value)
		{
			return XFragment<XCompression>.Cast(value);
		}

		public static readonly XName XName = XCompressionNames.FeaturesNamespace.GetName("compression");

		public IEnumerable<string> Methods
		{
			get => this.GetAll<string>(MethodsName);
			set => this.Set(MethodsName, value);
		}

		private static readonly XName MethodsName = XCompressionNames.FeaturesNamespace.GetName("method");
	}

	public static class XCompressionFailureNames
	{
		public static readonly XName ProcessingFailed = XCompressionNames.ProtocolNamespace.GetName("processing-failed");

		public static readonly XName SetupFailed = XCompressionNames.ProtocolNamespace.GetName("setup-failed");

		public static readonly XName UnsupportedMethod = XCompressionNames.ProtocolNamespace.GetName("unsupported-method");
	}

	public class XCompressionFailure : XFragment<XCompressionFailure>
	{
		public static explicit operator XCompressionFailure(XElement value)
		{
			return XFragment<XCompressionFailure>.Cast(value);
		}

		public static readonly XName XName = XCompressionNames.ProtocolNamespace.GetName("failure");

		public XElement CompressionError
		{
			// Returns the first child in the protocol namespace, or null when there is none.
			get => Element.Elements().FirstOrDefault(x => x.Name.Namespace == XCompressionNames.ProtocolNamespace);
			set => Set(value);
		}
	}

	public class XCompressionUnsupportedMethod : XFragment<XCompressionUnsupportedMethod>
	{
		public static explicit operator XCompressionUnsupportedMethod(XElement value)
		{
			return XFragment<XCompressionUnsupportedMethod>.Cast(value);
		}

		public static readonly XName XName = XCompressionFailureNames.UnsupportedMethod;
	}

	/// <summary>
	/// Request element sent by the initiator, naming the chosen method in a method child.
	/// </summary>
	public class XCompress : XFragment<XCompress>
	{
		public static explicit operator XCompress(XElement value)
		{
			return XFragment<XCompress>.Cast(value);
		}

		public static readonly XName XName = XCompressionNames.ProtocolNamespace.GetName("compress");

		public string Method
		{
			get => this.GetElem<string>(MethodName);
			set => Element.SetElementValue2(MethodName, value);
		}

		private static readonly XName MethodName = XCompressionNames.ProtocolNamespace.GetName("method");
	}

	public class XCompressed : XFragment<XCompressed>
	{
		public static explicit operator XCompressed(XElement value)
		{
			return XFragment<XCompressed>.Cast(value);
		}

		public static readonly XName XName = XCompressionNames.ProtocolNamespace.GetName("compressed");
	}
}
