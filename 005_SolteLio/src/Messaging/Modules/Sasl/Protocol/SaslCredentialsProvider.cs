using System;
using System.Reactive;
using System.Threading.Tasks;
using SolteLio.Linq;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Security;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Sasl.Protocol {
    using SolteLio.Net;
    using Modules.Sasl.Protocol.Errors;

    /// <summary> Defines the properties for SASL initiation. </summary>
    public abstract class SaslCredentialsProvider : ObservablePropertyObject, ISaslCredentialsProvider {
        /// <summary>
        /// Weak subjects, so the provider does not keep its observers alive.
        /// </summary>
        private readonly WeakSubject<Unit> _credentialsChanged = new WeakSubject<Unit>();
        private readonly WeakSubject<XSaslFailure> _credentialsInvalidated = new WeakSubject<XSaslFailure>();
        /// <summary>
        /// Volatile because the error is written by whichever thread invalidates or changes
        /// credentials and read from others.
        /// </summary>
        private volatile XSaslFailure _error;

        /// <summary> Clears the credentials. </summary>
        public abstract void ClearCredentials();
        /// <inheritdoc />
        public Task<ISaslCredentials> GetCredentialsAsync([NotNull] AsyncOptions asyncOptions) {
            // No argument checks or exception handling here; the override must return a task that
            // neither faults nor cancels.
            return GetCredentialsAsyncCore(asyncOptions);
        }
        /// <inheritdoc />
        public bool InvalidateCredentials([NotNull] ISaslCredentials credentials, [NotNull] XSaslFailure failure) {
            // The override runs first, and the event is raised even when it reports false, so
            // observers always learn of the failure.
            var result = InvalidateCredentialsCore(credentials, failure);

            // Also stores the failure in CredentialsError before notifying.
            OnCredentialsInvalidated(failure);

            return result;
        }
        /// <summary> Attempts to set the credentials to anonymous state. </summary>
        public abstract void SetAnonymous();
        /// <summary> Sets the SASL credentials by email address and password. </summary>
        /// <param name="emailAddress"> The email address to use. </param>
        /// <param name="password"> The password to use. </param>
        public abstract void SetCredentials([NotNull] EmailAddress emailAddress, [NotNull] string password);
        /// <summary> Sets the SASL credentials by user id and password. </summary>
        /// <param name="userId"> The user id to use. </param>
        /// <param name="password"> The password to use. </param>
        public abstract void SetCredentials([NotNull] XAccountId userId, [NotNull] string password);
        /// <summary> Sets the credentials from a token. </summary>
        /// <param name="token"> The token to use. </param>
        public abstract void SetCredentials([NotEmpty] string token);
        /// <summary> Creates a provider which always supplies the given credentials. </summary>
        /// <param name="credentials"> The credentials to use. </param>
        /// <returns> A SASL credentials provider. </returns>
        public static SaslCredentialsProvider Single([NotNull] ISaslCredentials credentials) {
            // The returned provider cannot be changed, cleared or invalidated; its setters throw.
            return new SingleSaslCredentialsProvider(credentials);
        }
        /// <summary>
        /// Override to return the SASL credentials. The returned task must not be faulted or
        /// cancelled.
        /// </summary>
        /// <param name="asyncOptions"> The async options. </param>
        /// <returns> A task which will return the credentials. </returns>
        protected abstract Task<ISaslCredentials> GetCredentialsAsyncCore(AsyncOptions asyncOptions);
        /// <summary>
        /// Override to attempt invalidation of the SASL credentials if they are invalid, returns
        /// true if credentials are invalidated, otherwise false. It is possible that some
        /// implementations may always return false.
        /// </summary>
        /// <param name="credentials"> The invalid credentials. </param>
        /// <param name="failure"> The invalidation information. </param>
        /// <returns> True if invalidated, otherwise false. </returns>
        protected abstract bool InvalidateCredentialsCore(ISaslCredentials credentials, XSaslFailure failure);
        /// <inheritdoc />
        protected override void OnDisposing() {
            // Disposes both subjects even if disposing the first throws; the empty block is
            // intended.
            using (_credentialsChanged)
            using (_credentialsInvalidated) {}
            base.OnDisposing();
        }
        /// <summary> Raises the <see cref="CredentialsChanged"/> event. </summary>
        protected virtual void OnCredentialsChanged() {
            // Cleared before notifying, so observers of the change already see no error.
            CredentialsError = null;

            _credentialsChanged.OnNext();
        }
        /// <summary> Raises the <see cref="CredentialsInvalidated"/> event. </summary>
        /// <param name="failure"> The invalidation information. </param>
        protected virtual void OnCredentialsInvalidated([NotNull] XSaslFailure failure) {
            // Set before notifying, so observers can read the failure through the property as
            // well.
            CredentialsError = failure;

            _credentialsInvalidated.OnNext(failure);
        }
        /// <summary> Notifies that the credentials have changed. </summary>
        public IObservable<Unit> CredentialsChanged => _credentialsChanged.Subscriber;
        /// <summary> Provides an observable for invalidation events. </summary>
        public IObservable<XSaslFailure> CredentialsInvalidated => _credentialsInvalidated.Subscriber;
        /// <summary> The credentials error. </summary>
        public XSaslFailure CredentialsError {
            get => _error;
            protected set {
                _error = value;
                // Raised on every assignment, including setting null when it was already null.
                OnPropertyChanged();
            }
        }

        private class SingleSaslCredentialsProvider : SaslCredentialsProvider{
            private readonly ISaslCredentials _credentials;

            public SingleSaslCredentialsProvider(ISaslCredentials credentials) => _credentials = credentials;
            public override void ClearCredentials() => throw new NotSupportedException();
            protected override Task<ISaslCredentials> GetCredentialsAsyncCore(AsyncOptions asyncOptions) => Task.FromResult((ISaslCredentials) _credentials);
            /// <summary>
            /// Always false: the fixed credentials are never discarded, so a retry gets the same
            /// ones.
            /// </summary>
            protected override bool InvalidateCredentialsCore(ISaslCredentials credentials, XSaslFailure failure) => false;
            public override void SetAnonymous() => throw new NotSupportedException();
            public override void SetCredentials([NotNull] EmailAddress emailAddress, [NotNull] string password) => throw new NotSupportedException();
            public override void SetCredentials([NotNull] XAccountId userId, [NotNull] string password) => throw new NotSupportedException();
            public override void SetCredentials([NotEmpty] string token) => throw new NotSupportedException();
        }
    }
}
