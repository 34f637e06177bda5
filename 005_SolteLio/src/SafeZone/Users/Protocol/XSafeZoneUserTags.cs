using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoBuf;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// Provides common, safe, secure, and guaranteed to be stable tags to associate with SafeZone users.
	/// </summary>
	public static class XSafeZoneUserTags
	{
		/// <summary>
		/// Provides for a deleted user.
		/// </summary>
		public const string DeletedName = "deleted";

		/// <summary>
		/// Provides for a disabled user.
		/// </summary>
		public const string DisabledName = "disabled";

		/// <summary>
		/// Provides for an orthogonal group to the standard account status which is based on location.
		/// </summary>
		public const string GroupName = "group";

		/// <summary>
		/// Provides the XML namespace URI for the container for standard user tags.
		/// </summary>
		public const string Namespace = "safezone_user";

		/// <summary>
		/// Provides for no value/no group (even null/deleted tags cannot be queried).
		/// </summary>
		public const string NoneValue = "none";

		/// <summary>
		/// Provides for a the built-in list of standard group tag values.
		/// </summary>
		public static readonly IEnumerable<string> BuiltInGroupValues = new[] { PreGroupValue, AllianceGroupValue };

		/// <summary>
		/// Provides the standard group for pre users.
		/// </summary>
		public const string PreGroupValue = "pre";

		/// <summary>
		/// Provides for the standard group for alliance members.  This tag is applied by the transient and read-only standard
		/// group tags.
		/// </summary>
		public const string AllianceGroupValue = "alliance";

		/// <summary>
		/// Provides for a protected user.
		/// </summary>
		public const string ProtectedName = "protected";

		/// <summary>
		/// Provides for a normal/ordinary user.
		/// </summary>
		public const string UserName = "user";
	}
}
