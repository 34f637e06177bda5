namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram;

/// <summary>
/// Represents a set of algorithms used to implement the SCRAM-SHA1 Simple Authentication and Security Layer mechanism.
/// </summary>
public class ScramSha1AlgorithmSuite: ScramAlgorithmSuite {
  /// <summary>
  /// Initializes a new instance of the <see cref="ScramSha1AlgorithmSuite"/> class.
  /// </summary>
  public ScramSha1AlgorithmSuite()
    : base(new ScramSha1HashAlgorithm()) {
  }
}
