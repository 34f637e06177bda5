namespace SolteLio.Messaging.Modules.Sasl.Protocol.Jwt {
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using System.Xml.Linq;

  using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
  using SolteLio.Threading.Tasks;

  /// <summary>
  /// Defines a credential type that uses an OAUTH token to authenticate a user.
  /// </summary>
  public class JwtCredentials: ISaslCredentials {
    /// <summary>
    /// Initializes a new instance of the <see cref="JwtCredentials"/> class.
    /// </summary>
    /// <param name="encodedToken">The encoded OAUTH token.</param>
    public JwtCredentials([NotEmpty] string encodedToken) {
      // The token is stored as given and sent without any parsing or expiry check.
      this.EncodedToken = encodedToken;
    }

    /// <summary>
    /// Gets the encoded JWT token
    /// </summary>
    public string EncodedToken { get; }

    /// <summary>
    /// Gets the identity the credentials are sent from; these credentials supply none.
    /// </summary>
    public virtual XId? From => null;

    /// <summary>
    /// Gets the supported authentication mechanisms the user wants to authenticate with.
    /// </summary>
    public virtual IEnumerable<string> Mechanisms => new[] { "JWT" };

    /// <summary>
    /// Creates an authentication responder for the specified mechanism that generates proper protocol messages for the user's credentials.
    /// </summary>
    /// <param name="mechanism">The authentication mechanism to create a responder for.</param>
    /// <returns>The authentication responder instance.</returns>
    public virtual ISaslResponder CreateResponder([EqualTo("JWT")] string mechanism) {
      // The mechanism argument is not examined at run time; every call returns a JWT responder.
      return new Responder(this.EncodedToken);
    }

    /// <summary>
    /// Performs the JWT authentication protocol on behalf of a <see cref="XSasl"/> response.
    /// </summary>
    private class Responder: ISaslResponder {
      /// <summary>
      /// The token text is kept so the initial authentication request can be built when the
      /// mechanism list arrives.
      /// </summary>
      private readonly string _rawToken;

      /// <summary>
      /// Initializes a new instance of the <see cref="Responder"/> class.
      /// </summary>
      /// <param name="rawToken">The raw token.</param>
      public Responder([NotEmpty] string rawToken) {
        this._rawToken = rawToken;
      }

      /// <summary>
      /// Processes a challenge in response to an authentication request.
      /// </summary>
      /// <param name="challenge">The client's challenge received in response to an initial authentication challenge.</param>
      /// <param name="asyncOptions">The asynchronous options for this operation.</param>
      /// <returns>
      /// A task that contains a malformed request error, as the mechanism does not expect challenges.
      /// </returns>
      public Task<XElement?> ProcessChallengeAsync(XSaslChallenge challenge, AsyncOptions asyncOptions) {
        // The mechanism sends the token in a single step, so any challenge from the server is
        // answered with a malformed-request error.
        return Task.FromResult<XElement?>(XSaslErrors.MalformedRequest);
      }

      /// <summary>
      /// Processes an authentication failure message.
      /// </summary>
      /// <param name="failure">The SASL authentication failure message.</param>
      /// <param name="asyncOptions">The asynchronous options for this operation.</param>
      /// <returns>A task that either faults with an exception that convey any errors that occurred.</returns>
      public Task ProcessFailureAsync(XSaslFailure failure, AsyncOptions asyncOptions) {
        // The failure is not turned into an exception; the returned task always completes
        // successfully.
        return Task.CompletedTask;
      }

      /// <summary>
      /// Processes a list of the mechanisms the server is willing to offer the client and generates an initial
      /// authentication request to the server.
      /// </summary>
      /// <param name="mechanisms">The server's list of available authentication protocols.</param>
      /// <param name="asyncOptions">The asynchronous options for this operation.</param>
      /// <returns>An authentication response to the server.</returns>
      public Task<XSaslAuth> ProcessMechanismsAsync(XSaslMechanisms mechanisms, AsyncOptions asyncOptions) {
        // The token is sent as UTF-8 bytes in the first request, whatever mechanisms the server
        // listed.
        return Task.FromResult(new XSaslAuth { Mechanism = "JWT", Data = System.Text.Encoding.UTF8.GetBytes(this._rawToken) });
      }

      /// <summary>
      /// Processes a success message.
      /// </summary>
      /// <param name="success">The SASL authentication success message.</param>
      /// <param name="asyncOptions">The asynchronous options for this operation.</param>
      /// <returns>A task that either faults with an exception that convey any errors that occurred.</returns>
      public Task ProcessSuccessAsync(XSaslSuccess success, AsyncOptions asyncOptions) {
        // A success message needs no further checks, because the server sends no data that this
        // mechanism verifies.
        return Task.CompletedTask;
      }

      /// <summary>
      /// Gets the authentication mechanism that this processor fulfills.
      /// </summary>
      public string Mechanism => "JWT";
    }
  }
}
