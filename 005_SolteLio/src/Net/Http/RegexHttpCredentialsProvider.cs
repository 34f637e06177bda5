/*
 * Chooses credentials for a URI by testing regular expressions against its absolute form. All list
 * access happens under one lock. The newest pattern is tried first, the first match wins, and no
 * match gives HttpCredentials.None.
 */
namespace SolteLio.Net.Http
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using SolteLio.Diagnostics;
	using PostSharp.Patterns.Contracts;

	public class RegexHttpCredentialsProvider : DisposableObject, IHttpCredentialsProvider
	{
		public void Add([NotNull] string pattern, [NotNull] IHttpCredentials credentials)
		{
			lock (_syncRoot.CheckLock())
			{
				// Duplicates are found by exact string equality, so "abc" and "ABC" both count as
				// new patterns.
				if (_credentials.Any(x => x.Pattern == pattern)) throw new ArgumentException("This credential pattern has already been added.");
				// Inserting at the front gives later patterns precedence: add ".*" then "/api/",
				// and a URI containing "/api/" gets the second credentials.
				_credentials.Insert(0, new RegexCredential(pattern, credentials));
			}
		}

		public void Clear()
		{
			lock (_syncRoot.CheckLock()) _credentials.Clear();
		}

		public void Remove([NotNull] string pattern)
		{
			lock (_syncRoot.CheckLock())
				_credentials.RemoveAll(x => x.Pattern == pattern);
		}

		public IHttpCredentials GetCredentials([NotNull] Uri uri)
		{
			lock (_syncRoot.CheckLock()) foreach (RegexCredential credential in _credentials) if (credential.IsMatch(uri)) return credential.Credentials;

			return HttpCredentials.None;
		}

		private class RegexCredential
		{
			public string Pattern { get; }

			public IHttpCredentials Credentials { get; }

			public RegexCredential(string pattern, IHttpCredentials credentials)
			{
				Pattern = pattern;
				Credentials = credentials;
			}

			public bool IsMatch(Uri uri)
			{
				// The match is unanchored unless the pattern uses ^ or $, and an invalid pattern
				// throws here at lookup, not in Add.
				if (!Regex.IsMatch(uri.AbsoluteUri, Pattern)) return false;
				return true;
			}
		}

		private readonly List<RegexCredential> _credentials = new List<RegexCredential>();

		private readonly object _syncRoot = new object();
	}
}
