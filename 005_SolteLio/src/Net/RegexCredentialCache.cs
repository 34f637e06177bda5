using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net
{
	/// <summary>
	/// Encapsulates multiple network credentials and associated regular expressions for simpler management from regex-based sources such as configuration.
	/// </summary>
	public class RegexCredentialCache : ICredentials, ICredentialsByHost, IEnumerable<NetworkCredential>
	{
		#region Private fields
		/// <summary>
		/// Entries stay in insertion order, and lookups return the first match, so an earlier,
		/// broader pattern shadows any later one that would also match.
		/// </summary>
		private readonly List<RegexCredential> _credentials = new List<RegexCredential>();
		private readonly Object _syncRoot = new Object();
		#endregion

		#region Public members
		/// <summary>
		/// Adds a credential to the cache that will be used to authenticate that the request was sent to the specified URI and for the specified authentication type.
		/// </summary>
		/// <param name="pattern">The Regular Expression to match URIs that the credential will be applied to.</param>
		/// <param name="authType">The authentication type.</param>
		/// <param name="credentials">The credential to add to the credential cache.</param>
		public void Add([NotNull] String pattern, [NotNull] String authType, [NotNull] NetworkCredential credentials)
		{
			// Every access to the list takes this lock, including enumeration, so adds and removes
			// cannot interleave with a lookup.
			lock (_syncRoot.CheckLock())
			{
				// Duplicates are judged by exact pattern text, so two different patterns that
				// match the same URIs can both be added; port 0 marks a URI entry.
				if (_credentials.Any(x => x.Pattern == pattern && x.Port == 0 && x.AuthType == authType))
					throw new ArgumentException("This credential pattern has already been added.");
				_credentials.Add(new RegexCredential(pattern, 0, authType, credentials));
			}
		}

		/// <summary>
		/// Adds a credential to the cache that will be used to authenticate that the request was sent to the specified host, port, and for the specified authentication type.
		/// </summary>
		/// <param name="pattern">The Regular Expression to match hosts that the credential will be applied to.</param>
		/// <param name="port">The port number for the host.</param>
		/// <param name="authenticationType">The authentication type.</param>
		/// <param name="credentials">The credential to add to the credential cache.</param>
		public void Add([NotNull] String pattern, [GreaterThan(0)] Int32 port, [NotNull] String authenticationType, [NotNull] NetworkCredential credentials)
		{
			lock (_syncRoot.CheckLock())
			{
				// Port 0 is reserved for URI entries; the contract requires a positive port here,
				// so host entries never collide with them.
				if (_credentials.Any(x => x.Pattern == pattern && x.Port == port && x.AuthType == authenticationType))
					throw new ArgumentException("This credential pattern has already been added.");
				_credentials.Add(new RegexCredential(pattern, port, authenticationType, credentials));
			}
		}

		/// <summary>
		/// Clears the credential cache.
		/// </summary>
		public void Clear()
		{
			lock (_syncRoot.CheckLock())
			{
				_credentials.Clear();
			}
		}

		/// <summary>
		/// Deletes the <see cref="NetworkCredential" /> instance associated with the host, port and authentication type from the cache.
		/// </summary>
		/// <param name="pattern">The Regular Expression to match hosts that the credential will be applied to.</param>
		/// <param name="port">The port number to associate with the <see cref="NetworkCredential" /> instance that is being removed.</param>
		/// <param name="authenticationType">A string that identifies the authentication scheme used by the resource named by <paramref name="pattern"/>.</param>
		public void Remove([NotNull] String pattern, [GreaterThan(0)] Int32 port, [NotNull] String authenticationType)
		{
			lock (_syncRoot.CheckLock())
			{
				// Removing a pattern that was never added is silently ignored rather than raising.
				_credentials.RemoveAll(x => x.Pattern == pattern && x.Port == port && x.AuthType == authenticationType);
			}
		}

		/// <summary>
		/// Deletes the <see cref="NetworkCredential" /> instance associated with the Uniform Resource Identifier and authentication type from the cache.
		/// </summary>
		/// <param name="pattern">The Regular Expression to match URIs that the credential will be applied to.</param>
		/// <param name="authType">A string that identifies the authentication scheme used by the resource named by <paramref name="pattern"/>.</param>
		public void Remove([NotNull] String pattern, [NotNull] String authType)
		{
			lock (_syncRoot.CheckLock())
			{
				_credentials.RemoveAll(x => x.Pattern == pattern && x.Port == 0 && x.AuthType == authType);
			}
		}

		/// <summary>
		/// Returns the network credential associated with the specified URI and authentication type.
		/// </summary>
		/// <param name="uri">The URI the client provides to the server for authentication.</param>
		/// <param name="authType">The authentication type.</param>
		public NetworkCredential GetCredential([NotNull] Uri uri, [NotNull] String authType)
		{
			// Matching walks every entry and evaluates its regex each time, under the lock; cost
			// grows with the number of entries.
			lock (_syncRoot.CheckLock())
			{
				foreach (var cred in _credentials)
					if (cred.IsMatch(uri, authType))
						return cred.Credential;
			}

			// Returning null when nothing matches lets callers fall through to other credential
			// sources.
			return null;
		}

		/// <summary>
		/// Returns the network credential associated with the specified host, port, and authentication type.
		/// </summary>
		/// <param name="host">The host computer to which the network credential provides authentication.</param>
		/// <param name="port">The port on <paramref name="host"/> to which the network credential provides authentication.</param>
		/// <param name="authenticationType">The authentication type.</param>
		public NetworkCredential GetCredential([NotNull] String host, [GreaterThan(0)] Int32 port, [NotNull] String authenticationType)
		{
			lock (_syncRoot.CheckLock())
			{
				foreach (var cred in _credentials)
					if (cred.IsMatch(host, port, authenticationType))
						return cred.Credential;
			}

			return null;
		}
		#endregion

		#region IEnumerable STM
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public IEnumerator<NetworkCredential> GetEnumerator()
		{
			// The lock is held across each yield, so it stays taken until the caller finishes or
			// disposes the enumerator; the thread that took it must release it, and nothing else
			// can reach the cache meanwhile.
			lock (_syncRoot.CheckLock())
			{
				foreach(var cred in _credentials.Select(x => x.Credential))
					yield return cred;
			}
		}
		#endregion

		#region Private types
		private class RegexCredential
		{
			#region Constructors
			public RegexCredential(String pattern, Int32 port, String authType, NetworkCredential credential)
			{
				Pattern = pattern;
				Port = port;
				AuthType = authType;
				Credential = credential;
			}
			#endregion

			#region Public properties
			public String AuthType { get; }

			public NetworkCredential Credential { get; }

			public String Pattern { get; }

			public Int32 Port { get; }
			#endregion

			#region Public methods
			public Boolean IsMatch(Uri uri, String authType)
			{
				// URI entries are the ones stored with port 0, so host entries never answer a URI
				// lookup.
				if (Port != 0)
					return false;
				// Authentication types compare case-insensitively, while duplicate checks and
				// removal compare them case-sensitively.
				if (!authType.Equals(AuthType, StringComparison.OrdinalIgnoreCase))
					return false;
				// The pattern is unanchored, so it may match anywhere within the absolute URI
				// unless it uses ^ and $ itself.
				if (!Regex.IsMatch(uri.AbsoluteUri, Pattern))
					return false;
				return true;
			}

			public Boolean IsMatch(String host, Int32 port, String authType)
			{
				if (Port != port)
					return false;
				if (!authType.Equals(AuthType, StringComparison.OrdinalIgnoreCase))
					return false;
				if (!Regex.IsMatch(host, Pattern))
					return false;
				return true;
			}
			#endregion
		}
		#endregion
	}
}
