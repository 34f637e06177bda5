namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram;

using SolteLio.Collections;

/// <summary>
/// Represents the stored SCRAM secrets of a user.
/// </summary>
public class ScramSecrets {
  /// <summary>
  /// Initializes a new instance of the <see cref="ScramSecrets"/> class.
  /// </summary>
  /// <param name="userId">The account ID of the user.</param>
  /// <param name="serverKey">The base64 encoded server key value</param>
  /// <param name="storedKey">The base64 encoded stored key value</param>
  /// <param name="salt">The Base64 encoded salt associated with the user.</param>
  /// <param name="iterationCount">The number of iterations to use when hashing the password.</param>
  /// <exception cref="System.ArgumentNullException">userId, serverKey, storedKey or salt is null.</exception>
  /// <exception cref="System.ArgumentOutOfRangeException">iterationCount is less than one.</exception>
  public ScramSecrets([NotNull] XAccountId userId, [NotNull] string serverKey, [NotNull] string storedKey, [NotNull] string salt, [GreaterThan(0)] int iterationCount) {
    // Values are kept as given; the Base64 strings are neither decoded nor validated, and empty
    // strings are accepted.
    this.UserId = userId;
    this.ServerKey = serverKey;
    this.StoredKey = storedKey;
    this.Salt = salt;
    // The count is guaranteed to be at least one by the contract on the parameter, so hashing
    // never runs zero rounds.
    this.IterationCount = iterationCount;
  }

  /// <summary>
  /// Gets the number of iterations used to hash the password.
  /// </summary>
  public int IterationCount { get; }

  /// <summary>
  /// Gets the Base64 encoded salt used to hash the password.
  /// </summary>
  public string Salt { get; }

  /// <summary>
  /// Gets the Base64 encoded server key value.
  /// </summary>
  public string ServerKey { get; }

  /// <summary>
  /// Gets the Base64 encoded stored key value.
  /// </summary>
  public string StoredKey { get; }

  /// <summary>
  /// Gets the account ID of the user.
  /// </summary>
  public XAccountId UserId { get; }
}
