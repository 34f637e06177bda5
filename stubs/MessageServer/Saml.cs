// Stand-in for the apps' message server and its single sign-on identity provider: an address of a single sign-on domain of the data file signs in through the provider's page at the server's own HTTP port (its sign-in info names it), here with the sign-in already done; the page hands the app the account's token, or for an address with no account a sign-up token the server remembers with the address (kept in memory).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace MessageServer
{
	public partial class ServerData
	{
		// "samlDomains": [ e-mail domain ] — its addresses sign in through single sign-on (an account there needs no password).
		public List<string> SamlDomains { get; set; } = new List<string> ();
	}

	public partial class MessageServer
	{
		public Saml Saml { get; internal set; }
	}

	public class Saml : IArea
	{
		public void Register (MessageServer server)
		{
			_server = server;
			server.Saml = this;
		}

		// The provider's page for this address, or null when its domain has no single sign-on.
		public Uri UrlOf (string email) => _server.Data.SamlDomains.Any (d => email != null && email.EndsWith ("@" + d, StringComparison.OrdinalIgnoreCase))
			? new Uri ($"http://{WebSockets.Endpoint}/saml?email={Uri.EscapeDataString (email)}") : null;

		// The address a sign-up token was issued for, or null.
		public string EmailOf (string signUpToken) => _signUpTokens.FirstOrDefault (t => t.Value == signUpToken).Key;

		// GET /saml?email=… (the app adds applicationId and deviceId): the page as the provider shows it once the user has signed in (title __Complete__).
		public byte [] Page (string path)
		{
			var email = System.Web.HttpUtility.ParseQueryString (new Uri ("http://host" + path).Query) ["email"];
			if (UrlOf (email) == null)
				return null;
			var account = _server.Accounts.Find (email);
			var token = account != null ? _server.Accounts.TokenOf (account.Email) : _signUpTokens.GetOrAdd (email.ToLowerInvariant (), _ => Convert.ToHexString (RandomNumberGenerator.GetBytes (16)));
			return Encoding.UTF8.GetBytes ("<!DOCTYPE html>\n<html><head><title>__Complete__</title>\n<script>\n" +
				$"function getToken() {{ return \"{token}\"; }}\nfunction isSignUpToken() {{ return {(account == null ? "true" : "false")}; }}\n" +
				$"</script></head><body>Signed in as {WebUtility.HtmlEncode (email)}</body></html>\n");
		}

		MessageServer _server;
		readonly ConcurrentDictionary<string, string> _signUpTokens = new ConcurrentDictionary<string, string> ();
	}
}
