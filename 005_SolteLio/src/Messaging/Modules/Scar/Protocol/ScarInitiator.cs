namespace SolteLio.Messaging.Modules.Scar.Protocol
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;
  using System.Xml.Linq;

  using SolteLio.Linq;
  using SolteLio.Messaging.Modules.Starttls.Protocol;
  using SolteLio.Messaging.Modules.StreamCompression.Protocol;
  using SolteLio.Messaging.Protocols;
  using SolteLio.Messaging.Streams;
  using SolteLio.Messaging.Streams.Errors;
  using SolteLio.Threading.Tasks;
  using SolteLio.Xml.Linq;

  using PostSharp.Patterns.Contracts;

  /// <summary>
  /// Provides a context for negotiation client-to-server SCAR features.
  /// </summary>
  public class ScarInitiator : XProtocolInitiator
  {
    private readonly IEnumerable<String> _compressionMethods;

    /// <summary>
    /// Initializes a new instance of the <see cref="ScarInitiator"/> class.
    /// </summary>
    /// <param name="stream">
    /// The stream.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// Argument <paramref name="stream"/> cannot be <see langword="null"/>.
    /// </exception>
    public ScarInitiator([NotNull] XInitiatorStream stream): base(stream)
    {
      // Supported methods are narrowed by the preferred list only when one is set. ToArray takes a
      // snapshot so later changes to the settings do not change this negotiation.
      IEnumerable<String> compressionMethods = stream.SupportedCompressionMethods;

      if (stream.Settings.PreferredCompressionMethods != null)
      {
        compressionMethods = compressionMethods.Intersect(stream.Settings.PreferredCompressionMethods);
      }

      this._compressionMethods = compressionMethods.ToArray();
    }

    /// <summary>
    /// Gets a value indicating whether this protocol is mandatory to negotiate.
    /// </summary>
    /// <value>
    /// <see langword="true"/> if this protocol is mandatory to negotiate; otherwise, <see langword="false"/>.
    /// </value>
    public override Boolean IsMandatory
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the negotiation has been completed successfully for this protocol.
    /// </summary>
    /// <value>
    /// <see langword="true"/> if the negotiation has been completed successfully for this protocol; otherwise, <see
    /// langword="false"/>.
    /// </value>
    public override Boolean IsNegotiated
    {
      get
      {
        return this.Stream.Properties.GetValueOrDefault<Boolean>(ScarProperties.IsNegotiated);
      }
    }

    /// <summary>
    /// Gets a value indicating whether a stream restart is required after negotiating this protocol.
    /// </summary>
    /// <value>
    /// <see langword="true"/> if a stream restart is required after negotiating this protocol; otherwise, <see
    /// langword="false"/>.
    /// </value>
    public override Boolean IsRestartRequired
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this protocol should be negotiated when available.
    /// </summary>
    /// <value>
    /// <see langword="true"/> if this protocol must be negotiated; otherwise, <see langword="false"/>.
    /// </value>
    public override Boolean ShouldNegotiate
    {
      get
      {
        // This protocol is offered only on a fresh stream. If TLS, compression, SASL or binding
        // was already negotiated separately, the combined path is skipped.
        return !this.IsNegotiated &&
          !this.Stream.Properties.GetValueOrDefault<Boolean>(StarttlsProperties.IsNegotiated) &&
          !this.Stream.Properties.GetValueOrDefault<Boolean>(CompressionProperties.IsNegotiated) &&
          !this.Stream.Properties.GetValueOrDefault<Boolean>(Sasl.Protocol.SaslProperties.IsNegotiated) &&
          !this.Stream.Properties.GetValueOrDefault<Boolean>(ResourceBinding.Protocol.BindProperties.IsNegotiated);
      }
    }

    /// <summary>
    /// Determines whether the specified element is a stream feature for this protocol.
    /// </summary>
    /// <param name="streamFeature">
    /// The stream feature.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if the specified element is a stream feature for this protocol; otherwise, <see
    /// langword="false"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Argument <paramref name="streamFeature"/> cannot be <see langword="null"/>.
    /// </exception>
    public override Boolean IsStreamFeature([NotNull] XElement streamFeature)
    {
      return streamFeature.Name == XScarFeature.XName;
    }

    /// <summary>
    /// Negotiates this protocol.
    /// </summary>
    /// <param name="streamFeature">
    /// The stream feature for this protocol.
    /// </param>
    /// <param name="asyncOptions">
    /// The asynchronous options.
    /// </param>
    /// <returns>
    /// A <see cref="Task{Boolean}"/> indicating whether negotiation was successful.
    /// </returns>
    /// <exception cref="ArgumentException">
    /// Argument <paramref name="streamFeature"/> must be named <see cref="XScarFeature.XName"/>.
    /// </exception>
    /// <exception cref="ArgumentNullException">
    /// Argument <paramref name="streamFeature"/> cannot be <see langword="null"/>.
    /// </exception>
    protected override async Task<Boolean> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions)
    {
      Validate.Argument.IsNamed("streamFeature", streamFeature, XScarFeature.XName);

      // The negotiation ignores the caller's cancellation token. Stopping partway would leave the
      // stream between layers, with TLS or compression set up on one side only.
      asyncOptions = asyncOptions.With(CancellationToken.None);

      if (!this.Stream.SupportsScar)
      {
        return false;
      }

      XScarFeature scarFeature = (XScarFeature)streamFeature;

      // Phase 1 has to finish before phase 2 so that the authentication and bind request goes over
      // TLS and compression once they are negotiated. Each await completes before the next element
      // is written.
      await this.NegotiatePhase1Async(scarFeature, asyncOptions);
      await this.NegotiatePhase2Async(scarFeature, asyncOptions);

      return true;
    }

    private async Task NegotiateCompressionAsync(String method, AsyncOptions asyncOptions)
    {
      XElement streamFeature = await this.Stream.ReadElementAsync(asyncOptions);

      // A null element means the stream closed while a reply was still expected. This is raised as
      // a closed-stream error.
      if (streamFeature == null)
      {
        throw new XStreamErrorException(XStreamErrors.Closed, true);
      }

      XValidate.Stream.IsNamed(streamFeature, XCompressed.XName, XStreamErrors.BadFormat);
      await this.Stream.CompressAsync(method, asyncOptions);
      // These properties are set only after compression is actually active, so ShouldNegotiate and
      // other protocols see a consistent state.
      this.Stream.Properties.SetValue(CompressionProperties.IsNegotiated, true);
      this.Stream.Properties.SetValue(CompressionProperties.Method, method);
    }

    private async Task NegotiatePhase1Async(XScarFeature scarFeature, AsyncOptions asyncOptions)
    {
      // If TLS is required by settings, the server does not offer it, and TLS is not already
      // active, the stream is failed rather than continuing without encryption.
      if (scarFeature.Starttls == null && this.Stream.Settings.IsTlsRequired &&
          !this.Stream.Properties.GetValueOrDefault<Boolean>(XStreamProperties.IsTlsEnabled))
      {
        throw new XStreamErrorException(XStreamErrors.BadFormat);
      }

      if (scarFeature.Starttls == null && scarFeature.Compression == null)
      {
        return;
      }

      Boolean requestTls = scarFeature.Starttls != null;
      IEnumerable<String> compressionMethods = Enumerable.Empty<String>();

      if (scarFeature.Compression != null)
      {
        compressionMethods = scarFeature.Compression.Methods;
      }

      // The configured methods are never null after the constructor, so this intersect always
      // runs. An empty configured list therefore turns compression off.
      if (this._compressionMethods != null)
      {
        compressionMethods = compressionMethods.Intersect(this._compressionMethods);
      }

      // When neither TLS nor a compression method is left to request, no command is sent at all,
      // so phase 2 starts straight away on the current stream.
      if (!requestTls && compressionMethods.IsEmpty())
      {
        return;
      }

      // TLS is left out of the command if it is already enabled, even when it would otherwise be
      // requested. Only the first method in the intersection is sent. Because Intersect keeps the
      // order of the left sequence, the server's order decides which method is chosen.
      XScarCommand scarCommand = new XScarCommand
        {
          Starttls = !requestTls ||
              this.Stream.Properties.GetValueOrDefault<Boolean>(XStreamProperties.IsTlsEnabled) ? null :
              new XStarttls(),
          Compress = !compressionMethods.IsEmpty()
            ? new XCompress { Method = compressionMethods.First() }
            : null
        };

      await this.Stream.WriteElementAsync(scarCommand, asyncOptions);

      // Responses are read in the order the command asked for them: the TLS proceed comes before
      // the compressed reply. Reversing these awaits would validate each reply against the wrong
      // name.
      if (scarCommand.Starttls != null)
      {
        await this.NegotiateStartlsAsync(asyncOptions);
      }

      if (scarCommand.Compress != null)
      {
        await this.NegotiateCompressionAsync(scarCommand.Compress.Method, asyncOptions);
      }
    }

    private async Task NegotiatePhase2Async(XScarFeature scarFeature, AsyncOptions asyncOptions)
    {
      // The first of the client's mechanisms that the server also offers is used, so the order of
      // the credentials decides the preference. If nothing is shared, the exchange fails before
      // any request is written.
      String mechanism =
        this.Stream.Settings.SaslCredentials.Mechanisms.Intersect(scarFeature.SaslMechanisms.Mechanisms)
          .FirstOrDefault();

      if (mechanism == null)
      {
        throw new Sasl.Protocol.XSaslFailureException(Sasl.Protocol.Errors.XSaslErrors.InvalidMechanism);
      }

      Sasl.Protocol.ISaslResponder responder = this.Stream.Settings.SaslCredentials.CreateResponder(mechanism);

      Sasl.Protocol.XSaslAuth firstAuth = await responder.ProcessMechanismsAsync(scarFeature.SaslMechanisms, asyncOptions);

      // Authentication and resource binding go out in one request. The bind result is read only
      // after the SASL loop sees success.
      XScarCommand commandCommand = new XScarCommand
        {
          From = this.Stream.Settings.SaslCredentials.From,
          SaslAuth = firstAuth,
          Bind = new ResourceBinding.Protocol.XBind { Resource = this.Stream.Settings.BindResource }
        };

      await this.Stream.WriteElementAsync(commandCommand, asyncOptions);
      await this.NegotiateSaslAsync(responder, asyncOptions);

      XElement streamFeature = await this.Stream.ReadElementAsync(asyncOptions);

      if (streamFeature == null)
      {
        throw new XStreamErrorException(XStreamErrors.Closed, true);
      }

      XValidate.Stream.IsNamed(
        streamFeature, ResourceBinding.Protocol.XBind.XName, XStreamErrors.BadFormat);

      ResourceBinding.Protocol.XBind xBind = (ResourceBinding.Protocol.XBind)streamFeature;
      this.Stream.Properties.SetValue(ResourceBinding.Protocol.BindProperties.IsNegotiated, true);
      // The bound identity from the server becomes the stream's own address for the rest of the
      // session.
      this.Stream.FromInternal = xBind.Id;
    }

    private async Task NegotiateSaslAsync(Sasl.Protocol.ISaslResponder responder, AsyncOptions asyncOptions)
    {
      XElement element;

      // The loop runs until a success element arrives. A failure element, an abort or an element
      // of any other name ends it with an exception.
      while (true)
      {
        element = await this.Stream.ReadElementAsync(asyncOptions);

        if (element == null)
        {
          throw new XStreamErrorException(XStreamErrors.Closed, true);
        }

        if (element.Name == Sasl.Protocol.XSaslSuccess.XName)
        {
          await responder.ProcessSuccessAsync((Sasl.Protocol.XSaslSuccess)element, asyncOptions);
          this.Stream.Properties.SetValue(Sasl.Protocol.SaslProperties.IsNegotiated, true);
          this.Stream.Properties.SetValue(Sasl.Protocol.SaslProperties.Mechanism, responder.Mechanism);
          break;
        }

        if (element.Name == Sasl.Protocol.XSaslFailure.XName)
        {
          throw new Sasl.Protocol.XSaslFailureException((Sasl.Protocol.XSaslFailure)element);
        }

        if (element.Name == Sasl.Protocol.XSaslChallenge.XName)
        {
          element = await responder.ProcessChallengeAsync((Sasl.Protocol.XSaslChallenge)element, asyncOptions);
          // The response is written even when it is an abort, so the server sees the abort before
          // the local failure is raised.
          await this.Stream.WriteElementAsync(element, asyncOptions);

          if (element.Name == Sasl.Protocol.XSaslAbort.XName)
          {
            throw new Sasl.Protocol.XSaslFailureException(Sasl.Protocol.Errors.XSaslErrors.Aborted);
          }

          continue;
        }

        throw new XStreamErrorException(XStreamErrors.BadFormat);
      }
    }

    private async Task NegotiateStartlsAsync(AsyncOptions asyncOptions)
    {
      XElement streamFeature = await this.Stream.ReadElementAsync(asyncOptions);

      if (streamFeature == null)
      {
        throw new XStreamErrorException(XStreamErrors.Closed, true);
      }

      XValidate.Stream.IsNamed(streamFeature, XStarttlsProceed.XName, XStreamErrors.BadFormat);
      // The stream is upgraded before the properties are set. If the handshake throws, TLS is
      // never recorded as enabled.
      await this.Stream.StarttlsAsync(asyncOptions);
      this.Stream.Properties.SetValue(StarttlsProperties.IsNegotiated, true);
      this.Stream.Properties.SetValue(XStreamProperties.IsTlsEnabled, true);
    }
  }
}
