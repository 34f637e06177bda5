using System;
using System.Text;

using SolteLio.Messaging.Stringprep;

namespace SolteLio.Messaging
{
	/// <summary>
	/// An address: <c>[localpart "@"] domainpart ["/" resourcepart]</c>. Each part is prepared by its
	/// stringprep profile, so two ids that name the same entity compare equal. Parsing gives the
	/// subtype that matches the parts: <see cref="XServerId"/> (domain only), <see cref="XAccountId"/>
	/// (local and domain), <see cref="XAccountResourceId"/> (all three) or a plain <see cref="XId"/>
	/// (domain and resource).
	/// </summary>
	public class XId : IEquatable<XId>, IComparable<XId>
	{
		/// <summary>
		/// The largest size of each part, in UTF-8 bytes.
		/// </summary>
		private const int MaxPartBytes = 1023;

		private readonly string _text;

		protected XId(string localPart, string domainPart, string resourcePart)
		{
			LocalPart = localPart;
			DomainPart = domainPart;
			ResourcePart = resourcePart;
			_text = (localPart == null ? "" : localPart + "@") + domainPart + (resourcePart == null ? "" : "/" + resourcePart);
		}

		public string DomainPart { get; }

		public bool IsAccount => LocalPart != null;

		public bool IsBare => ResourcePart == null;

		public bool IsBareAccount => IsAccount && IsBare;

		public bool IsBareServer => IsServer && IsBare;

		public bool IsFull => ResourcePart != null;

		public bool IsFullAccount => IsAccount && IsFull;

		public bool IsFullServer => IsServer && IsFull;

		public bool IsServer => LocalPart == null;

		public string LocalPart { get; }

		public string ResourcePart { get; }

		public static explicit operator XId(string value)
		{
			return value == null ? null : Parse(value);
		}

		public static explicit operator XId(System.Xml.Linq.XElement value)
		{
			return value == null ? null : Parse(value.Value);
		}

		public static implicit operator string(XId value)
		{
			return value?.ToString();
		}

		public static bool operator ==(XId left, XId right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(XId left, XId right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Parses an id from its string form.
		/// </summary>
		/// <exception cref="XIdFormatException">A part is empty, too long, or refused by its profile.</exception>
		public static XId Parse(string value)
		{
			if (value == null)
				throw new ArgumentNullException(nameof(value));

			// The resource is everything after the first slash, so it may itself hold '@' and '/'.
			var slash = value.IndexOf('/');
			var resourcePart = slash < 0 ? null : value.Substring(slash + 1);
			var bare = slash < 0 ? value : value.Substring(0, slash);
			var at = bare.IndexOf('@');
			var localPart = at < 0 ? null : bare.Substring(0, at);
			var domainPart = at < 0 ? bare : bare.Substring(at + 1);

			return Create(
				Prepare(value, localPart, XStringprep.Nodeprep),
				PrepareDomain(value, domainPart),
				Prepare(value, resourcePart, XStringprep.Resourceprep));
		}

		/// <summary>
		/// Gets the id of a string form (as <see cref="Parse(string)"/>).
		/// </summary>
		public static XId Get(string value) => Parse(value);

		/// <summary>
		/// Gets the server id of a string form; another kind of id is refused.
		/// </summary>
		/// <exception cref="XIdFormatException">The string is not a server id.</exception>
		public static XServerId GetServer(string value) => Parse<XServerId>(value);

		/// <summary>
		/// Gets the account id of a string form; another kind of id is refused.
		/// </summary>
		/// <exception cref="XIdFormatException">The string is not an account id.</exception>
		public static XAccountId GetAccount(string value) => Parse<XAccountId>(value);

		/// <summary>
		/// Creates the subtype that matches the parts, which are already prepared.
		/// </summary>
		internal static XId Create(string localPart, string domainPart, string resourcePart)
		{
			if (localPart == null)
				return resourcePart == null ? new XServerId(domainPart) : new XId(null, domainPart, resourcePart);
			return resourcePart == null ? new XAccountId(localPart, domainPart) : new XAccountResourceId(localPart, domainPart, resourcePart);
		}

		/// <summary>
		/// Casts a parsed id to the kind <typeparamref name="T"/> a conversion asks for.
		/// </summary>
		/// <exception cref="XIdFormatException">The id is of another kind.</exception>
		internal static T Parse<T>(string value) where T : XId
		{
			if (value == null)
				return null;
			return Parse(value) as T ?? throw new XIdFormatException($"'{value}' is not an id of the kind {typeof(T).Name}.");
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as XId);
		}

		public bool Equals(XId other)
		{
			return !ReferenceEquals(other, null) && string.Equals(_text, other._text, StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			return StringComparer.Ordinal.GetHashCode(_text);
		}

		/// <summary>
		/// Ids sort ordinally by their text; null sorts first.
		/// </summary>
		public int CompareTo(XId other)
		{
			return ReferenceEquals(other, null) ? 1 : string.CompareOrdinal(_text, other._text);
		}

		/// <summary>
		/// Gets the id without its resource part.
		/// </summary>
		public XBareId ToBare()
		{
			return (XBareId)Create(LocalPart, DomainPart, null);
		}

		public string ToBareString()
		{
			return ToBare().ToString();
		}

		/// <summary>
		/// Gets the server of the id, without local and resource parts.
		/// </summary>
		public XServerId ToBareServer()
		{
			return new XServerId(DomainPart);
		}

		public override string ToString()
		{
			return _text;
		}

		/// <summary>
		/// Prepares a local or resource part; a missing part stays <see langword="null"/>.
		/// </summary>
		internal static string Prepare(string value, string part, IXStringprepProfile profile)
		{
			if (part == null)
				return null;
			string prepared;
			try
			{
				prepared = part.Length == 0 ? part : profile.Prepare(part);
			}
			catch (FormatException e)
			{
				throw new XIdFormatException($"'{value}' is not a valid id.", e);
			}
			if (prepared.Length == 0 || Encoding.UTF8.GetByteCount(prepared) > MaxPartBytes)
				throw new XIdFormatException($"'{value}' is not a valid id.");
			return prepared;
		}

		/// <summary>
		/// Prepares the domain part, which must be a host name or an IP address.
		/// </summary>
		internal static string PrepareDomain(string value, string domainPart)
		{
			var prepared = Prepare(value, domainPart, XStringprep.Nameprep);
			var host = prepared.StartsWith("[") && prepared.EndsWith("]") ? prepared.Substring(1, prepared.Length - 2) : prepared;
			if (Uri.CheckHostName(host) == UriHostNameType.Unknown)
				throw new XIdFormatException($"'{value}' is not a valid id.");
			return prepared;
		}
	}
}
