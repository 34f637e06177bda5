/*
 * Holds a user name and password for client-side SCRAM SASL authentication and creates a stateful
 * responder for one chosen mechanism. CreateResponder asks the settings' suite factory for the
 * algorithm suite that matches the mechanism name and rejects names it does not know. The nested
 * Responder must be called in order: ProcessMechanismsAsync makes the client nonce and first
 * message, ProcessChallengeAsync checks the server nonce and sends the client proof, and
 * ProcessSuccessAsync checks the server signature. Problems in the challenge step come back as
 * error elements, while problems in the success step come back as faulted tasks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    public class ScramCredentials : ISaslCredentials
    {
        readonly ScramCredentialsSettings _settings;

      [Trace(SeverityLevel.Debug)]
        public ScramCredentials([NotEmpty] string userName, [NotNull] string password) 
            : this(new ScramCredentialsSettings(userName, password))
        {
        }

    [Trace(SeverityLevel.Debug)]
        public ScramCredentials([NotNull] ScramCredentialsSettings settings)
        {
            _settings = settings.AsSealed();
        }

        public string Password
        {
            get { return _settings.Password; }
        }

        public string UserName
        {
            get { return _settings.UserName; }
        }

        [Trace(SeverityLevel.Debug)]
        public virtual ISaslResponder CreateResponder([NotEmpty] string mechanism)
        {
            
            // A null suite from the factory means the mechanism is not supported, and it becomes
            // an InvalidMechanism failure.
            var algorithmSuite = _settings.SuiteFactory(mechanism);
            if (algorithmSuite == null)
                throw new XSaslFailureException(XSaslErrors.InvalidMechanism);

            // MechanismName is set here so that the Mechanism property reports it in the auth
            // element.
            ISaslResponder responder = new Responder(_settings, algorithmSuite) { MechanismName = mechanism };
            return responder;
        }

        public virtual XId From
        {
            get { return null; }
        }

        public virtual IEnumerable<string> Mechanisms
        {
            // Lists every name in ScramAlgorithmSuites.AllNames, whatever SuiteFactory would
            // accept.
            get { return ScramAlgorithmSuites.AllNames; }
        }

        [Trace(SeverityLevel.Debug)]
        class Responder : ISaslResponder
        {
            readonly ScramCredentialsSettings _settings;
            /// <summary>
            /// Set in ProcessChallengeAsync and read again in ProcessSuccessAsync to check the
            /// server signature.
            /// </summary>
            string _authMessage;
            /// <summary>
            /// Stays null until ProcessMechanismsAsync runs, and a challenge that arrives before
            /// that is rejected.
            /// </summary>
            string _clientNonce;
            /// <summary>
            /// Starting at 0, together with a null salt, forces the first challenge to derive the
            /// salted password, because only positive counts get through validation.
            /// </summary>
            int _iterationCount = 0;
            string _salt;
            string _saltedPassword;

            public Responder(ScramCredentialsSettings settings, ScramAlgorithmSuite algorithmSuite)
            {
                _settings = settings.AsSealed();

                AlgorithmSuite = algorithmSuite;
            }

            ScramAlgorithmSuite AlgorithmSuite { get; }

            internal string MechanismName { get; set; }

            [Trace(SeverityLevel.Debug)]
            public Task<XElement> ProcessChallengeAsync([NotNull] XSaslChallenge challenge,
                AsyncOptions asyncOptions)
            {
                // Missing or empty challenge data gives MalformedRequest rather than an exception.
                var challengeData = XValidate.Sasl.IsValid(() => challenge.Data, XSaslErrors.IncorrectEncoding);
                if (challengeData == null || challengeData.Length == 0)
                    return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);

                // parse challenge data:
                var challengeText = Encoding.UTF8.GetString(challengeData);
                if (!ScramAttributeCollection.TryParse(challengeText, out var attributes))
                    return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);
                if (!attributes.TryGetValue('r', out var serverNonce))
                    return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);
                // The server nonce must extend the client nonce: with client "abc", the server
                // nonce "abcXYZ" passes and "abXYZ" gives NotAuthorized.
                if (_clientNonce == null || serverNonce == null ||
                    !serverNonce.StartsWith(_clientNonce, StringComparison.Ordinal))
                    return Task.FromResult<XElement>(XSaslErrors.NotAuthorized);
                if (!attributes.TryGetValue('s', out var salt))
                    return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);
                if (!attributes.TryGetValue('i', out var iterCount))
                    return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);

                // The count is parsed with invariant culture, so "4096" passes, while "0", "-1" or
                // "x" give MalformedRequest.
                if (!int.TryParse(iterCount, NumberStyles.Integer, CultureInfo.InvariantCulture, out var iterationCount) ||
                    iterationCount <= 0 || salt == null)
                    return Task.FromResult<XElement>(XSaslErrors.MalformedRequest);
                // The salted password is derived again only when the salt or the count differ from
                // the last challenge, so a repeated challenge reuses the cached value.
                if ((iterationCount != _iterationCount) || !salt.Equals(_salt, StringComparison.Ordinal))
                {
                    _iterationCount = iterationCount;
                    _salt = salt;
                    _saltedPassword = AlgorithmSuite.CalculateSaltedPassword(_settings.Password, salt, iterationCount);
                }

                // calculate proof:
                _authMessage = AlgorithmSuite.GetAuthMessage(_settings.UserName, _clientNonce,
                    serverNonce.Substring(_clientNonce.Length), salt, iterationCount);
                // The proof is built in a chain: client key, then stored key, then a signature
                // over the auth message, then the proof from the client key and that signature.
                var clientKeyRaw = AlgorithmSuite.CalculateClientKey(_saltedPassword);
                var storedKeyRaw = AlgorithmSuite.CalculateStoredKey(clientKeyRaw);
                var clientSignatureRaw = AlgorithmSuite.CalculateClientSignature(storedKeyRaw, _authMessage);
                var proofRaw = AlgorithmSuite.CalculateClientProof(clientKeyRaw, clientSignatureRaw);
                // The final message carries the full server nonce, not only the part the server
                // added.
                var response = AlgorithmSuite.GetClientFinalMessage(serverNonce, proofRaw);

                return Task.FromResult<XElement>(new XSaslResponse {Data = Encoding.UTF8.GetBytes(response)});
            }

            [Trace(SeverityLevel.Debug)]
            public Task ProcessFailureAsync(XSaslFailure failure, AsyncOptions asyncOptions)
            {
                // A failure needs no action here, so the task completes at once.
                return Task.CompletedTask;
            }

            [Trace(SeverityLevel.Debug)]
            public Task<XSaslAuth> ProcessMechanismsAsync([NotNull] XSaslMechanisms mechanisms,
                AsyncOptions asyncOptions)
            {
                // Each call makes a new nonce, and a later challenge must extend this latest one.
                _clientNonce = AlgorithmSuite.GenerateClientNonce();
                var clientMessage = AlgorithmSuite.GetClientFirstMessage(_settings.UserName, _clientNonce);
                return Task.FromResult(new XSaslAuth
                {
                    Mechanism = Mechanism,
                    Data = Encoding.UTF8.GetBytes(clientMessage),
                });
            }

            [Trace(SeverityLevel.Debug)]
            public Task ProcessSuccessAsync([NotNull] XSaslSuccess success, AsyncOptions asyncOptions)
            {
                byte[] data;
                // Success that arrives before any challenge was processed leaves nothing to
                // verify, so it is treated as NotAuthorized.
                if ((_saltedPassword == null) || (_authMessage == null))
                    return TaskEx.FromException(new XSaslFailureException(XSaslErrors.NotAuthorized));
                if ((data = XValidate.Sasl.IsValid(() => success.Data, XSaslErrors.IncorrectEncoding)) == null || data.Length == 0)
                    return TaskEx.FromException(new XSaslFailureException(XSaslErrors.MalformedRequest));

                var response = Encoding.UTF8.GetString(data);
                if (!ScramAttributeCollection.TryParse(response, out var attributes))
                    return TaskEx.FromException(new XSaslFailureException(XSaslErrors.MalformedRequest));
                if (!attributes.TryGetValue('v', out var serverSignature))
                    return TaskEx.FromException(new XSaslFailureException(XSaslErrors.MalformedRequest));
                var serverKeyRaw = AlgorithmSuite.CalculateServerKey(_saltedPassword);
                var serverSignatureRaw = AlgorithmSuite.CalculateServerSignature(serverKeyRaw, _authMessage);
                // The comparison is an ordinal string match, so the suite's signature must use the
                // same text encoding as the server's 'v' value.
                if (!serverSignature.Equals(serverSignatureRaw, StringComparison.Ordinal))
                    return TaskEx.FromException(new XSaslFailureException(XSaslErrors.NotAuthorized));

                return Task.CompletedTask;
            }

            public string Mechanism
            {
                // This name is the mechanism whose suite was chosen in CreateResponder.
                get { return MechanismName; }
            }
        }
    }
}
