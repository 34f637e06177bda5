/*
 * Runs the server side of a SCRAM exchange. ScramAuthenticator turns the requested mechanism name
 * into an algorithm suite through the settings' SuiteFactory and creates a fresh Challenger for
 * each exchange. The Challenger keeps state between two calls, which must come in order:
 * ProcessAuthAsync reads the client's first message, finds the user and the stored secrets, and
 * returns a challenge; ProcessResponseAsync then checks the echoed nonce and the client proof and
 * returns a success that carries the server signature. Most failures come back as SASL error
 * elements; an unknown mechanism and a user redirect are thrown instead.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PostSharp.Patterns.Contracts;
using PostSharp.Extensibility;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
  /// <summary>
  /// Holds the two providers and the replaceable suite factory that the authenticator and every
  /// challenger it creates read from.
  /// </summary>
  public class ScramAuthenticatorSettings : XSettings
  {
    /// <summary>
    /// Maps a mechanism name to its suite through ScramAlgorithmSuites.GetSuite. It is used unless
    /// SuiteFactory is set to something else.
    /// </summary>
    public static readonly Func<string, ScramAlgorithmSuite> DefaultSuiteFactory =
      ScramAlgorithmSuites.GetSuite;

    //-------------------------------------------------------------------------------------------

    public ScramAuthenticatorSettings([NotNull] IScramSecretsProvider secretsProvider,
      [NotNull] ISaslUserProvider userProvider)
    {
      SecretsProvider = secretsProvider;
      UserProvider = userProvider;
    }

    //-------------------------------------------------------------------------------------------

    public IScramSecretsProvider SecretsProvider { get; }

    /// <summary>
    /// Starts as DefaultSuiteFactory, so a caller only sets SuiteFactory to support different or
    /// extra mechanisms.
    /// </summary>
    private Func<string, ScramAlgorithmSuite> _suiteFactory = DefaultSuiteFactory;
    [NotNull]
    public Func<string, ScramAlgorithmSuite> SuiteFactory
    {
      get => _suiteFactory;
      set
      {
        _suiteFactory = value;
      }
    }

    //-------------------------------------------------------------------------------------------

    public ISaslUserProvider UserProvider { get; }
  }

  //------------------------------------------------------------ 

  /// <summary>
  /// Server-side SASL authenticator  over the specified user and secret proivders.
  /// </summary>
  public class ScramAuthenticator : ISaslAuthenticator
  {
    public ScramAuthenticator([NotNull] IScramSecretsProvider secretsProvider, [NotNull] ISaslUserProvider userProvider)
      : this(new ScramAuthenticatorSettings(secretsProvider, userProvider))
    { }

    public ScramAuthenticator([NotNull] ScramAuthenticatorSettings settings)
    {
      _settings = settings.AsSealed();
    }

    //--------------
    #region Private fields

    private readonly ScramAuthenticatorSettings _settings;

    #endregion

    //--------------
    #region Public methods

    public virtual ISaslChallenger CreateChallenger(XId to, [NotEmpty] string mechanism)
    {
      // The factory returns null for a mechanism it does not know, and that case becomes an
      // InvalidMechanism failure.
      var algorithmSuite = _settings.SuiteFactory(mechanism);
      if (algorithmSuite == null)
      {
        throw new XSaslFailureException(XSaslErrors.InvalidMechanism);
      }

      // Each exchange gets its own challenger, so nonces, user name and secrets are never shared
      // between clients.
      var challenger = new Challenger(to, algorithmSuite, _settings);
      return challenger;
    }

    /// <summary>
    /// Authenticator-specific metadata for auth response (supported SASL mechanisms)
    /// </summary>
    public virtual XSaslMechanisms Mechanisms =>
      new XSaslMechanisms {Mechanisms = ScramAlgorithmSuites.AllNames};

    #endregion

    //--------------
    #region Private types

    /// <summary>
    /// SASL challenger implementation.
    /// </summary>
    private class Challenger : ISaslChallenger
    {
      //--------------
      #region Private fields

      private readonly ScramAlgorithmSuite _algorithmSuite;
      /// <summary>
      /// Created once in the constructor and reused in both steps, so the challenge and the final
      /// check see the same server nonce.
      /// </summary>
      private readonly string _serverNonce;
      private readonly ScramAuthenticatorSettings _settings;
      /// <summary>
      /// This field and the two below are filled by ProcessAuthAsync and read by
      /// ProcessResponseAsync, so the response step depends on a successful auth step.
      /// </summary>
      private string _clientNonce;
      private ScramSecrets _secrets;
      private string _userName;

      #endregion

      //--------------
      #region Constructor

      public Challenger(XId to, ScramAlgorithmSuite algorithmSuite, ScramAuthenticatorSettings settings)
      {
        To = to;
        _settings = settings;

        _algorithmSuite = algorithmSuite;
        _serverNonce = _algorithmSuite.GenerateServerNonce();
      }

      #endregion

      //--------------
      #region Public methods

      public Task ProcessAbortAsync(XSaslAbort abort, AsyncOptions asyncOptions)
      {
        // Abort finishes at once and leaves the stored state unchanged.
        return Task.CompletedTask;
      }

      public async Task<XElement> ProcessAuthAsync([NotNull] XSaslAuth auth, AsyncOptions asyncOptions)
      {
        // Data that fails validation is reported as IncorrectEncoding; null or empty data is
        // reported as MalformedRequest below.
        var requestData = XValidate.Sasl.IsValid(() => auth.Data, XSaslErrors.IncorrectEncoding);
        if (requestData == null || requestData.Length == 0)
          return XSaslErrors.MalformedRequest;

        var requestString = Encoding.UTF8.GetString(requestData);
        // The message is decoded as UTF-8 and split into attributes keyed by single characters,
        // such as 'n' and 'r'.
        if (!ScramAttributeCollection.TryParse(requestString, out var attributes))
          return XSaslErrors.MalformedRequest;

        if (!attributes.TryGetValue('n', out _userName) || string.IsNullOrEmpty(_userName))
        {
          // The client MUST include a 'n' attribute in the
          // "client-first-message-bare".  If the 'n' attribute value contains an
          // '=' comma, it will cause a parse error.
          return XSaslErrors.MalformedRequest;
        }

        if (!attributes.TryGetValue('r', out _clientNonce) || string.IsNullOrEmpty(_clientNonce))
        {
          // Client MUST include a 'r' attribute in the "client-first-message-bare".
          return XSaslErrors.MalformedRequest;
        }

        // An unknown user gets the same NotAuthorized reply as a mismatched target or missing
        // secrets.
        var user = await _settings.UserProvider.FindAsync(_userName, asyncOptions);
        if (user == null)
          return XSaslErrors.NotAuthorized;

        // Именно так мы определяем какому пользователю принадлежит будет состояния авторизации
        if (To != null && To != user.Id)
        {
          // When a target identity was supplied, the account found by name must be that identity.
          return XSaslErrors.NotAuthorized;
        }

        if (user.IsDisabled)
        {
          // The account exists, but not active.
          return XSaslErrors.AccountDisabled;
        }

        // A user with redirect addresses ends the exchange with a thrown redirect instead of an
        // error element.
        if (user.RedirectUris.Any())
        {
          throw new Streams.XStreamRedirectException(user.RedirectUris);
        }

        // Secrets are looked up by user id and suite name, so each mechanism needs its own stored
        // salt, iteration count and keys.
        _secrets = await _settings.SecretsProvider.FindAsync(user.Id, _algorithmSuite.Name, asyncOptions);
        if (_secrets == null)
          return XSaslErrors.NotAuthorized;

        // From here on the authenticated identity comes from the stored secrets.
        To = _secrets.UserId;

        // The combined nonce is the client nonce followed by the server nonce; client "abc" with
        // server "xyz" gives "abcxyz".
        var serverFirstMessage = _algorithmSuite.GetServerFirstMessage(
          _clientNonce + _serverNonce, _secrets.Salt, _secrets.IterationCount);
        return new XSaslChallenge
        {
          Data = Encoding.UTF8.GetBytes(serverFirstMessage),
        };
      }

      public Task<XElement> ProcessResponseAsync([NotNull] XSaslResponse response, AsyncOptions asyncOptions)
      {
        var requestData = XValidate.Sasl.IsValid(() => response.Data, XSaslErrors.IncorrectEncoding);
        if (requestData == null || requestData.Length == 0)
          return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);

        var requestString = Encoding.UTF8.GetString(requestData);
        if (!ScramAttributeCollection.TryParse(requestString, out var attributes))
          return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);

        if (!attributes.TryGetValue('r', out var nonce) || string.IsNullOrEmpty(nonce))
        {
          return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);
        }

        // The client must echo the exact combined nonce; with "abc" and "xyz" only "abcxyz"
        // passes, compared byte by byte with no case folding.
        if (!nonce.Equals(_clientNonce + _serverNonce, StringComparison.Ordinal))
        {
          return Task.FromResult<XElement>(XSaslErrors.NotAuthorized);
        }

        if (!attributes.TryGetValue('p', out var proofBase64) || string.IsNullOrEmpty(proofBase64))
        {
          return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);
        }

        // The auth message is rebuilt from the values stored in the first step, not from text the
        // client sends, so both sides must produce the same string.
        var authMessage = _algorithmSuite.GetAuthMessage(
          _userName, _clientNonce, _serverNonce, _secrets.Salt, _secrets.IterationCount);
        // The base64 proof is checked against the stored key, so the password itself is never
        // needed on the server.
        if (!_algorithmSuite.IsValidClientProof(_secrets.StoredKey, authMessage, proofBase64))
        {
          return Task.FromResult<XElement>(XSaslErrors.NotAuthorized);
        }

        // The server signature comes from the server key, so the client can confirm that the
        // server also holds the secrets.
        var serverSignature = _algorithmSuite.CalculateServerSignature(_secrets.ServerKey, authMessage);
        var serverFinalMessage = _algorithmSuite.GetServerFinalMessageVerifier(serverSignature);
        return Task.FromResult<XElement>(new XSaslSuccess
        {
          Data = Encoding.UTF8.GetBytes(serverFinalMessage)
        });
      }

      #endregion

      //--------------
      #region Public properties

      public XServerId ApplicationId => null;
      /// <summary>
      /// These members return fixed values: no device, no expiry, and no TLS requirement imposed by
      /// this mechanism.
      /// </summary>
      public string DeviceId => null;
      public DateTimeOffset? Expiry => null;
      public bool IsTlsRequired => false;
      public string Mechanism => _algorithmSuite.Name;
      /// <summary>
      /// Starts as the target given to the authenticator and is replaced with the secrets' user id
      /// after the first step succeeds.
      /// </summary>
      public XId To { get; private set; }

      #endregion
    }

    #endregion
  }
}
