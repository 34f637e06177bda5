namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram;

/// <summary>
/// Represents a Password for verification against a set of secrets.
/// </summary>
public class ScramPassword {
  /// <summary>
  /// Explicitly converts a <see cref="XSaslSecrets"/> fragment to a <see cref="ScramPassword"/> instance.
  /// </summary>
  /// <param name="value">The fragment to convert.</param>
  /// <returns>A <see cref="ScramPassword"/> instance or <c>null</c> if <paramref name="value"/> is <c>null</c>.</returns>
  public static explicit operator ScramPassword?(XSaslSecrets? value) => value == null ? null : new ScramPassword(value);

  /// <summary>
  /// Checks a SCRAM password
  /// </summary>
  /// <param name="secrets">The extended client supplied password data</param>
  /// <param name="password">The password to check</param>
  /// <returns>True if this is a valid password.</returns>
  public static bool Check([XValid] XSaslSecrets secrets, [NotEmpty] string password) => new ScramPassword(secrets).Check(password);

  /// <summary>
  /// Initializes a new instance of the <see cref="ScramPassword"/> class.
  /// </summary>
  /// <param name="secrets">The extended SCRAM sasl secret data</param>
  public ScramPassword([XValid] XSaslSecrets secrets) {
    // The cast goes through the fragment conversion, so the form fields are read from the same
    // secrets element.
    var scramFields = (ScramFormFields)secrets;
    this.AlgorithmName = secrets.Mechanism;
    this.Salt = scramFields.Salt;
    // Value throws InvalidOperationException when the form carries no iteration count, so secrets
    // without that field cannot be loaded.
    this.IterationCount = scramFields.IterationCount.Value;
    this.StoredKey = scramFields.StoredKey;
    this.ServerKey = scramFields.ServerKey;
    // The suite lookup may return null for an unknown mechanism; this constructor keeps it, and
    // ValidSuite reports the result.
    this.Suite = ScramAlgorithmSuites.GetSuite(this.AlgorithmName);
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ScramPassword"/> class.
  /// </summary>
  /// <param name="algorithmName">The name of the algorithm suite.</param>
  /// <param name="salt">The unique salt value used hash the password.</param>
  /// <param name="iterationCount">The number of iterations used when hashing the password.</param>
  /// <param name="storedKey">The base64 encoded stored key value</param>
  /// <param name="serverKey">The base64 encoded server key value</param>
  /// <exception cref="System.ArgumentNullException">algorithmName is null.
  /// -or-
  /// salt is null.
  /// -or-
  /// storedKey is null.
  /// -or-
  /// serverKey is null.</exception>
  /// <exception cref="System.ArgumentException">algorithmName is <see cref="string.Empty">empty</see>.
  /// -or-
  /// salt is <see cref="string.Empty">empty</see>.
  /// -or-
  /// storedKey is <see cref="string.Empty">empty</see>.
  /// -or-
  /// serverKey is <see cref="string.Empty">empty</see>.</exception>
  /// <exception cref="System.ArgumentOutOfRangeException">iterationCount is less than one.</exception>
  public ScramPassword([NotEmpty] string algorithmName, [NotEmpty] string salt, [GreaterThan(0)] int iterationCount, [NotEmpty] string storedKey, [NotEmpty] string serverKey) {
    this.AlgorithmName = algorithmName;
    this.Salt = salt;
    this.IterationCount = iterationCount;
    this.StoredKey = storedKey;
    this.ServerKey = serverKey;
    // This constructor also accepts an unsupported algorithm name and leaves Suite null instead of
    // throwing.
    this.Suite = ScramAlgorithmSuites.GetSuite(this.AlgorithmName);
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ScramPassword"/> class.
  /// </summary>
  /// <param name="algorithmName">The name of the algorithm suite.</param>
  /// <param name="iterationCount">The number of iterations used when hashing the password.</param>
  /// <param name="password">The password to hash.</param>
  /// <exception cref="System.ArgumentNullException">
  /// algorithmName is null.
  /// -or-
  /// password is null.
  /// </exception>
  /// <exception cref="System.ArgumentException">
  /// algorithmName is <see cref="string.Empty">empty</see>.
  /// -or-
  /// password is <see cref="string.Empty">empty</see>.
  /// </exception>
  /// <exception cref="System.ArgumentOutOfRangeException">iterationCount is less than one.</exception>
  /// <exception cref="System.ArgumentException">Thrown if <paramref name="algorithmName"/> is not a supported algorithm.</exception>
  public ScramPassword([NotEmpty] string algorithmName, [GreaterThan(0)] int iterationCount, [NotEmpty] string password) {
    this.AlgorithmName = algorithmName;
    // The suite must be resolved before anything else, because salt generation and every derived
    // key depend on it.
    this.Suite = ScramAlgorithmSuites.GetSuite(this.AlgorithmName);

    // Unlike the other constructors, this one rejects an unknown algorithm, since it has to hash
    // the password now.
    if (this.Suite == null) {
      throw new ArgumentException($"Unsupported SCRAM algorithm \'{algorithmName}\'.", nameof(algorithmName));
    }

    // A fresh salt per call means hashing the same password twice gives different stored and
    // server keys.
    var salt = this.Suite.GenerateSalt();
    var pbkdf2 = this.Suite.CalculateSaltedPassword(password, salt, iterationCount);
    // The client key and the server key both derive from the same salted password; only the client
    // key feeds the stored key.
    var clientKey = this.Suite.CalculateClientKey(pbkdf2);
    var storedKey = this.Suite.CalculateStoredKey(clientKey);
    var serverKey = this.Suite.CalculateServerKey(pbkdf2);

    this.Salt = salt;
    this.IterationCount = iterationCount;
    this.StoredKey = storedKey;
    this.ServerKey = serverKey;
  }

  /// <summary>
  /// Gets the SCRAM algorithm name.
  /// </summary>
  public string AlgorithmName { get; }

  /// <summary>
  /// Gets the salt value.
  /// </summary>
  public string Salt { get; }

  /// <summary>
  /// Gets the hash iteration count.
  /// </summary>
  public int IterationCount { get; }

  /// <summary>
  /// Gets the Base64 encoded stored key value.
  /// </summary>
  public string StoredKey { get; }

  /// <summary>
  /// Gets the Base64 encoded server key value.
  /// </summary>
  public string ServerKey { get; }

  /// <summary>
  /// Gets a value indicating whether this Password suite is valid.
  /// </summary>
  public bool ValidSuite => this.Suite != null;

  /// <summary>
  /// Gets the SCRAM algorithm suite.
  /// </summary>
  public ScramAlgorithmSuite? Suite { get; }

  /// <summary>
  /// Checks the Password
  /// </summary>
  /// <param name="password">The password to check.</param>
  /// <returns>True if this is a valid password.</returns>
  /// <exception cref="ArgumentNullException"><paramref name="password"/> is <c>null</c>.</exception>
  /// <exception cref="ArgumentException">password is <see cref="string.Empty">empty</see>.</exception>
  public bool Check([NotEmpty] string password) {
    // Suite is not null-checked here, so calling this on an instance with an unsupported algorithm
    // throws NullReferenceException.
    var pbkdf2 = this.Suite.CalculateSaltedPassword(password, this.Salt, this.IterationCount);
    var clientKey = this.Suite.CalculateClientKey(pbkdf2);
    // The check rebuilds the stored key with the saved salt and iteration count; the server key
    // plays no part.
    var storedKey = this.Suite.CalculateStoredKey(clientKey);

    // This is an ordinal string comparison of the two encoded keys, so both sides must use the
    // same encoding.
    return this.StoredKey == storedKey;
  }

  /// <summary>
  /// Converts the SCRAM password fields to a <see cref="XSaslSecrets"/> fragment.
  /// </summary>
  /// <param name="id">The user ID that the secrets are associatation with.</param>
  /// <returns>A <see cref="XSaslSecrets"/> fragment.</returns>
  public XSaslSecrets ToSecrets([NotEmpty] string id) {
    // The temporary flag is never written, so secrets produced here carry no one-time-use marker.
    var secrets = new XSaslSecrets { Id = id, Mechanism = this.AlgorithmName, DataForm = new ScramFormFields { Salt = this.Salt, IterationCount = this.IterationCount, ServerKey = this.ServerKey, StoredKey = this.StoredKey } };

    return secrets;
  }
}
