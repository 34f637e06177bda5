using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// This RPC map exchanges the messages for the SafeZone user sign-in account status.
	/// </summary>
	public class XSafeZoneUserSignInStatus : XFragment<XSafeZoneUserSignInStatus>
	{
		/// <summary>
		/// Casts a raw element to the sign-in status message through the base Cast.
		/// </summary>
		public static explicit operator XSafeZoneUserSignInStatus(XElement value)
			=> Cast(value);


		/// <summary>
		/// Provides an XML qualified name for the container.
		/// </summary>
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("signin-status");

		/// <summary>
		/// Gets or sets the SafeZone the request is being handled by where the account exists.
		/// </summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Gets or sets the ndmc user Id.  This is a SafeZone account id.
		/// </summary>
		public XAccountId UserId
		{
			get { return this.Get<XAccountId>(UserIdName); }
			set { this.Set(UserIdName, value); }
		}

		/// <summary>
		/// Gets or sets the current sign-in status of the user.  A registered and pending account state can be signed into.  A
		/// pre-registered or non-existent account cannot.
		/// </summary>
		public string Status
		{
			get { return this.Get<string>(StatusName); }
			set { this.Set(StatusName, value); }
		}

		/// <summary>
		/// Gets whether the account is a registered account.
		/// </summary>
		public bool IsRegistered => Status == XSafeZoneUserStatuses.Registered;

		/// <summary>
		/// Gets whether the account is a pre-registered account.
		/// </summary>
		public bool IsPre => Status == XSafeZoneUserStatuses.Pre;

		/// <summary>
		/// Gets whether the account is a pending account.
		/// </summary>
		public bool IsPending => Status == XSafeZoneUserStatuses.Pending;

		/// <summary>
		/// Gets whether the account does not exist.
		/// </summary>
		public bool IsNone => Status == XSafeZoneUserStatuses.None;

		/// <summary>
		/// Gets or sets the identifiers of all applications that are cached on a SafeZone member.
		/// </summary>
		public IEnumerable<XServerId> ApplicationIds
		{
			// All matching child elements are read as a sequence, so an empty sequence means no
			// cached applications, not an error.
			get { return GetAll<XServerId>(ApplicationIdsNames); }
			set { Set(ApplicationIdsNames, value); }
		}


		static readonly XName SafeZoneIdName       = "safezone";
		static readonly XName UserIdName           = "user";
		static readonly XName StatusName           = "status";
		/// <summary>
		/// The application ids are repeated namespaced child elements, while the scalar fields use
		/// unqualified names.
		/// </summary>
		static readonly XName ApplicationIdsNames  = XSafeZoneUserNames.Namespace.GetName("application");
	}
}
