/*
 * Holds a SAML alias, a provider id paired with a user id at that provider, and turns it into one
 * compact string and back. Encoded and ParseEncoded use the form Base32(UTF-8 provider id) + "-" +
 * Base32(UTF-8 user id). ParseLegacyEncoded reads an older form that uses "/" as the separator
 * instead. The Try variants catch only ArgumentException and report failure as null or false.
 * ProviderUserId falls back to two legacy names when reading but always writes the current one.
 */
using System;
using System.Text;
using System.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Saml.Protocol
{
	public class XSamlAlias : XFragment<XSamlAlias>
	{
		private static readonly XName LegacyProviderUserIdName2 = "idp_id";
		private static readonly XName LegacyProviderUserIdName = "idp-id";
		private static readonly XName ProviderIdName = "idp";
		private static readonly XName ProviderUserIdName = "idp-user";
		public static readonly XName XName = XSamlNames.Namespace.GetName("alias");

		public static explicit operator XSamlAlias(XElement value)
		{
			return Cast(value);
		}

		/// <summary>
		/// Needs exactly two parts after splitting on "-": "AB-CD" decodes "AB" as ProviderId and
		/// "CD" as ProviderUserId, while "AB", "" and "A-B-C" throw ArgumentException.
		/// </summary>
		public static XSamlAlias ParseEncoded([NotNull] string encodedAlias)
		{
			var buffer = encodedAlias.Split("-", StringSplitOptions.None);
			if (buffer.Length != 2)
				throw new ArgumentException("Saml alias is in the wrong format");
			return new XSamlAlias
			{
				                  ProviderId = Encoding.UTF8.GetString(ConvertEx.FromBase32String(buffer[0])),
				                  ProviderUserId = Encoding.UTF8.GetString(ConvertEx.FromBase32String(buffer[1]))
			                  };
		}

		/// <summary>
		/// Catches only ArgumentException and its subclasses, so any other exception raised while
		/// decoding still propagates to the caller.
		/// </summary>
		public static XSamlAlias TryParseEncoded(string encodedAlias)
		{
			try
			{
				return ParseEncoded(encodedAlias);
			}
			catch (ArgumentException)
			{
			}
			return null;
		}

		public static bool TryParseEncoded(string encodedAlias, out XSamlAlias alias)
		{
			try
			{
				alias = ParseEncoded(encodedAlias);
				return true;
			}
			catch (ArgumentException)
			{
			}
			alias = null;
			return false;
		}

		/// <summary>
		/// Same decoding as ParseEncoded but splits on "/", so "AB/CD" parses and "AB-CD" throws.
		/// </summary>
		public static XSamlAlias ParseLegacyEncoded([NotNull] string encodedAlias)
		{
			var buffer = encodedAlias.Split("/", StringSplitOptions.None);
			if (buffer.Length != 2)
				throw new ArgumentException("Saml alias is in the wrong format");
			return new XSamlAlias
			{
				                  ProviderId = Encoding.UTF8.GetString(ConvertEx.FromBase32String(buffer[0])),
				                  ProviderUserId = Encoding.UTF8.GetString(ConvertEx.FromBase32String(buffer[1]))
			                  };
		}

		public static bool TryParseEncodedLegacy(string encodedAlias, out XSamlAlias alias)
		{
			try
			{
				alias = ParseLegacyEncoded(encodedAlias);
				return true;
			}
			catch (ArgumentException)
			{
			}
			alias = null;
			return false;
		}

		public string Encoded
		{
			get
			{
				// Uses "-", the separator ParseEncoded splits on; a null ProviderId or
				// ProviderUserId makes Encoding.UTF8.GetBytes throw ArgumentNullException.
				return ConvertEx.ToBase32IdString(Encoding.UTF8.GetBytes(ProviderId)) +
				       "-" +
					   ConvertEx.ToBase32IdString(Encoding.UTF8.GetBytes(ProviderUserId));
			}
		}

		public string ProviderId
		{
			get { return Get<string>(ProviderIdName); }
			set { Set(ProviderIdName, value); }
		}

		public string ProviderUserId
		{
			get
			{
				// Tries idp-user, then idp_id, then idp-id, and returns the first non-null value,
				// so data stored under either older name is still read.
				return Get<string>(ProviderUserIdName) ??
					   Get<string>(LegacyProviderUserIdName2) ??
					   Get<string>(LegacyProviderUserIdName);
			}
			// Writes only idp-user; a legacy value already present stays on the element but is
			// shadowed by the read order.
			set { Set(ProviderUserIdName, value); }
		}
	}
}
