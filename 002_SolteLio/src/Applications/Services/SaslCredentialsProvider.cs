using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Anonymous;
using SolteLio.Messaging.Modules.Sasl.Protocol.Jwt;
using SolteLio.Messaging.Modules.Sasl.Protocol.Scram;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System.Threading.Tasks;

namespace SolteLio.Applications.Services
{
	/// <summary>
	///   Extends  <see cref="SolteLio.Messaging.Modules.Sasl.Protocol.SaslCredentialsProvider" /> to provide general constructors, as this library cannot use 
	///   PostSharp Aspects.
	/// </summary>
	public class SaslCredentialsProvider : SolteLio.Messaging.Modules.Sasl.Protocol.SaslCredentialsProvider
	{
		ISaslCredentials _credentials;

		/// <summary>
		/// Anonymous credentials always match each other; token credentials match on the encoded
		/// token, account credentials on both user name and password.
		/// </summary>
		static bool Equals(ISaslCredentials credentials1, ISaslCredentials credentials2)
		{
			if (credentials1 is AnonymousCredentials && credentials2 is AnonymousCredentials)
				return true;

			var jwtCredentials1 = credentials1 as JwtCredentials;
			if (jwtCredentials1 != null)
			{
				var jwtCredentials2 = credentials2 as JwtCredentials;

				if (jwtCredentials2 != null
					&& jwtCredentials1.EncodedToken == jwtCredentials2.EncodedToken)
				{
					return true;
				}
			}

			var scramCredentials1 = credentials1 as ScramCredentials;
			if (scramCredentials1 != null)
			{
				var scramCredentials2 = credentials2 as ScramCredentials;

				if (scramCredentials2 != null
					&& scramCredentials1.UserName == scramCredentials2.UserName
					&& scramCredentials1.Password == scramCredentials2.Password)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		///   Initializes a new instance of <see cref="SaslCredentialsProvider" />, with the specified user XID and
		///   password. This constructor will immediately return valid credentials.
		/// </summary>
		/// <param name="userId">The user XID.</param>
		/// <param name="password">The SASL password.</param>
		public SaslCredentialsProvider([NotNull] XAccountId userId, string password)
		{
			// The task source is created by its field initializer before this body runs, so the
			// credentials are available to the first request.
			_tcs.SetResult(new ScramCredentials(userId.ToString(), password));
		}

		readonly object _syncRoot = new object();

		TaskCompletionSource<ISaslCredentials> _tcs = new TaskCompletionSource<ISaslCredentials>();


		/// <summary>
		///   Initializes a new instance of <see cref="SaslCredentialsProvider" /> without credentials.
		/// </summary>
		public SaslCredentialsProvider()
		{
		}


		/// <inheritdoc />
		public override void ClearCredentials()
		{
			bool triggerEvent = false;
			lock (_syncRoot)
			{
				// Only delivered credentials are discarded; if callers are still waiting, the
				// pending task is kept and no change event is raised.
				if (_tcs.Task.IsCompleted)
				{
					_credentials = null;
					_tcs = new TaskCompletionSource<ISaslCredentials>();
					triggerEvent = true;
				}
			}
			if (triggerEvent)
				OnCredentialsChanged();
		}


		/// <inheritdoc />
		protected override Task<ISaslCredentials> GetCredentialsAsyncCore(AsyncOptions asyncOptions)
		{
			Task<ISaslCredentials> task;
			lock (_syncRoot)
			{
				// The task is read under the lock because ClearCredentials,
				// InvalidateCredentialsCore and SetCredentials swap the task source concurrently.
				task = _tcs.Task;
			}

			return task;
		}


		/// <inheritdoc />
		protected override bool InvalidateCredentialsCore([NotNull] ISaslCredentials credentials, [NotNull] XSaslFailure failure)
		{
			bool triggerEvent;
			lock (_syncRoot)
			{
				// A rejected credential that is still current leaves the next request waiting on a fresh
				// task until new credentials are set; the failure is reported as handled in either case.
				if (_tcs.Task.IsCompleted && Equals(credentials, _tcs.Task.Result))
				{
					_tcs = new TaskCompletionSource<ISaslCredentials>();
				}
				triggerEvent = true;
			}

			return triggerEvent;
		}


		private void SetCredentials(ISaslCredentials newCredentials)
		{
			bool triggerErrors = false;
			ISaslCredentials credentials;
			TaskCompletionSource<ISaslCredentials> tcs;
			lock (_syncRoot)
			{
				if (!_tcs.Task.IsCompleted)
				{
					// While no credentials have been delivered yet, the waiting task is completed
					// in place, so callers already awaiting it resume with the new value.
					credentials = _credentials = newCredentials;
					tcs = _tcs;
				}
				else
				{
					// Setting credentials equal to the current ones after delivery changes nothing
					// and raises no change event.
					if (Equals(newCredentials, _credentials))
						return;

					credentials = _credentials = newCredentials;
					// Once credentials have been delivered, a different value replaces the
					// completed task with a fresh one, which is completed at once below.
					tcs = _tcs = new TaskCompletionSource<ISaslCredentials>();
					triggerErrors = true;
				}
			}
			// The result is set outside the lock so continuations of awaiting callers do not run
			// while the lock is held.
			if (tcs.TrySetResult(credentials))
			{
				CredentialsError = null;
				if (triggerErrors)
					OnCredentialsChanged();
			}
		}


		/// <inheritdoc />
		public override void SetAnonymous()
		{
			SetCredentials(new AnonymousCredentials());
		}


		/// <inheritdoc />
		public override void SetCredentials([NotNull] EmailAddress emailAddress, [NotNull] string password)
		{
			SetCredentials(new ScramCredentials((string)emailAddress, password));
		}


		/// <inheritdoc />
		public override void SetCredentials([NotNull] XAccountId userId, [NotNull] string password)
		{
			SetCredentials(new ScramCredentials((string)(XId)userId, password));
		}


		/// <inheritdoc />
		public override void SetCredentials([NotEmpty] string token)
		{
			SetCredentials(new JwtCredentials(token));
		}
	}
}
