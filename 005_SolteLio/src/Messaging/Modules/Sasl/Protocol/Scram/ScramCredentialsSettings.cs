/*
 * Carries a user name, a password and a factory that turns a mechanism name into a
 * ScramAlgorithmSuite, with ScramAlgorithmSuites.GetSuite as the default factory.
 */
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
  public class ScramCredentialsSettings : XSettings
  {
    public static readonly Func<string, ScramAlgorithmSuite> DefaultSuiteFactory =
      ScramAlgorithmSuites.GetSuite;

    //-------------------------------------------------------------------------------------------

    public ScramCredentialsSettings([NotEmpty] string userName, [NotNull] string password)
    {
      // The user name must not be empty, but the password only has to be non-null, so an empty
      // password is accepted.
      UserName = userName;
      Password = password;
    }

    public string Password { get; }

    //-------------------------------------------------------------------------------------------

    private Func<string, ScramAlgorithmSuite> _suiteFactory = DefaultSuiteFactory;

    /// <summary>
    /// Replacing this factory changes which mechanism names resolve to a suite.
    /// </summary>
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

    public string UserName { get; }
  }
}
