using System;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// This RPC map exchanges the messages for the SafeZone user SAML account dissociation.
	/// </summary>
	public class XSafeZoneUserSamlDissociate : XFragment<XSafeZoneUserSamlDissociate>
	{
		/// <summary>
		/// Casts a raw element to this message type; how the element is checked or wrapped is left
		/// to the XFragment base Cast.
		/// </summary>
		public static explicit operator XSafeZoneUserSamlDissociate(XElement value)
			=> Cast(value);


		/// <summary>
		/// Provides an XML qualified name for the container.
		/// </summary>
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("saml-dissociate");

		/// <summary>
		/// Gets or sets the SAML provider ID.
		/// </summary>
		public string ProviderId
		{
			get { return this.Get<string>(ProviderIdName); }
			set { this.Set(ProviderIdName, value); }
		}

		/// <summary>
		/// Gets or sets the SAML provider assigned user ID.
		/// </summary>
		public string ProviderUserId
		{
			get { return this.Get<string>(ProviderUserIdName); }
			set { this.Set(ProviderUserIdName, value); }
		}

		/// <summary>
		/// Gets or sets the SafeZone to dissociate from.
		/// </summary>
		public XServerId SafeZoneId
		{
			get { return this.Get<XServerId>(SafeZoneIdName); }
			set { this.Set(SafeZoneIdName, value); }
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
		/// These names are unqualified, so they fall in no namespace; a peer must use exactly these
		/// names or the getters read null.
		/// </summary>
		static readonly XName ProviderIdName = "idp";
		static readonly XName ProviderUserIdName = "idp-user";
		/// <summary>
		/// "safezone" and "user" are the same names the sign-in status message uses for its
		/// SafeZone and account id, which keeps the two messages consistent on the wire.
		/// </summary>
		static readonly XName SafeZoneIdName = "safezone";
		static readonly XName UserIdName = "user";
	}


	/// <summary>
	/// This RPC map exchanges the messages for the SafeZone user statistics request and response.
	/// </summary>
	public class XSafeZoneUserStats : XFragment<XSafeZoneUserStats>
	{
		/// <summary>
		/// Casts a raw element to the statistics message through the base Cast.
		/// </summary>
		public static explicit operator XSafeZoneUserStats(XElement value)
			=> Cast(value);


		/// <summary>
		/// Provides an XML qualified name for the request fragment.
		/// </summary>
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("stats");

		/// <summary>
		/// Gets or sets the number of daily converted.
		/// </summary>
		public int? DailyConverted
		{
			get { return this.Get<int?>(DailyConvertedName); }
			set { this.Set(DailyConvertedName, value); }
		}

		/// <summary>
		/// Gets or sets the number of daily registered.
		/// </summary>
		public int? DailyRegistered
		{
			get { return this.Get<int?>(DailyRegisteredName); }
			set { this.Set(DailyRegisteredName, value); }
		}

		/// <summary>
		/// Gets or sets the number of monthly converted.
		/// </summary>
		public int? MonthlyConverted
		{
			get { return this.Get<int?>(MonthlyConvertedName); }
			set { this.Set(MonthlyConvertedName, value); }
		}

		/// <summary>
		/// Gets or sets the number of monthly registered.
		/// </summary>
		public int? MonthlyRegistered
		{
			get { return this.Get<int?>(MonthlyRegisteredName); }
			set { this.Set(MonthlyRegisteredName, value); }
		}

		/// <summary>
		/// Gets or sets the SafeZone the request is being handled by where the account exists.
		/// </summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Gets or sets the time zone to which daily, monthly, and weekly statistics are targeted.
		/// </summary>
		public string TimeZone
		{
			get { return this.Get<string>(TimeZoneName); }
			set { this.Set(TimeZoneName, value); }
		}

		/// <summary>
		/// Gets or sets the number of total pre.
		/// </summary>
		public int? TotalPre
		{
			get { return this.Get<int?>(TotalPreName); }
			set { this.Set(TotalPreName, value); }
		}

		/// <summary>
		/// Gets or sets the number of total registered.
		/// </summary>
		public int? TotalRegistered
		{
			get { return this.Get<int?>(TotalRegisteredName); }
			set { this.Set(TotalRegisteredName, value); }
		}

		/// <summary>
		/// Gets or sets the number of weekly converted.
		/// </summary>
		public int? WeeklyConverted
		{
			get { return this.Get<int?>(WeeklyConvertedName); }
			set { this.Set(WeeklyConvertedName, value); }
		}

		/// <summary>
		/// Gets or sets the number of weekly registered.
		/// </summary>
		public int? WeeklyRegistered
		{
			get { return this.Get<int?>(WeeklyRegisteredName); }
			set { this.Set(WeeklyRegisteredName, value); }
		}

		/// <summary>
		/// Only SafeZoneId is required; every counter and the time zone may be absent, so a request
		/// can carry just the SafeZone and the reply fills in the counts.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("SafeZoneId", SafeZoneId);
		}


		/// <summary>
		/// Each count is an int?, so a missing element reads as null rather than zero; callers must
		/// tell "not reported" apart from a real zero.
		/// </summary>
		static readonly XName DailyConvertedName    = "daily-converted";
		static readonly XName DailyRegisteredName   = "daily-registered";
		static readonly XName MonthlyConvertedName  = "monthly-converted";
		static readonly XName MonthlyRegisteredName = "monthly-registered";
		static readonly XName SafeZoneIdName        = "safezone";
		/// <summary>
		/// The time zone is kept as a plain string under "tz"; nothing here checks its format.
		/// </summary>
		static readonly XName TimeZoneName          = "tz";
		static readonly XName TotalPreName          = "total-pre";
		static readonly XName TotalRegisteredName   = "total-registered";
		static readonly XName WeeklyConvertedName   = "weekly-converted";
		static readonly XName WeeklyRegisteredName  = "weekly-registered";
	}
}
