using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.SafeZone.Streams.Protocol;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Streams.Protocol
{
	/// <summary>
	/// Request for starting or stopping a stream.
	/// </summary>
	public class XSafeZoneStream : XFragment<XSafeZoneStream>
	{
		static readonly XName SafeZoneIdName = "safezone";
		static readonly XName IdName = "id";
		static readonly XName StopName = "stop";
		static readonly XName TypeName = "type";
		static readonly XName FormatName = "format";
		static readonly XName LimitName = "limit";

		static readonly XName UserIdName = "user";
		static readonly XName ItemIdName = "item";
		static readonly XName ClusterIdName = "cluster";

		static readonly XName SearchName = "search";

		static readonly XName SortPropertyName = "sort-prop";
		static readonly XName SortDirectionName = "sort-dir";

		static readonly XName SubtypesName = XSafeZoneStreamNames.Namespace.GetName("subtype");
		static readonly XName UserGroupIdsName = XSafeZoneStreamNames.Namespace.GetName("user-group");
		static readonly XName RegionIdsName = XSafeZoneStreamNames.Namespace.GetName("region");
		static readonly XName RegionGroupIdsName = XSafeZoneStreamNames.Namespace.GetName("region-group");
		static readonly XName StatusesName = XSafeZoneStreamNames.Namespace.GetName("status");

		/// <summary>
		/// Child elements are written in this order: subtypes, user groups, regions, region groups,
		/// statuses, then the polygon.
		/// </summary>
		[UsedImplicitly]
		static readonly XName[] ElementOrder =
		{
			SubtypesName,
			UserGroupIdsName,
			RegionIdsName,
			RegionGroupIdsName,
			StatusesName,
			XGeoPolygon.XName,
		};

		public static readonly XName XName = XSafeZoneStreamNames.Namespace.GetName("stream");

		public static explicit operator XSafeZoneStream(XElement value)
		{
			return Cast(value);
		}

		/// <summary>
		/// Gets or sets the SafeZone ID of SafeZone requested or updated.
		/// </summary>
		public XServerId SafeZoneId
		{
			get { return Get<XServerId>(SafeZoneIdName); }
			set { Set(SafeZoneIdName, value); }
		}

		/// <summary>
		/// Gets or sets the ID of this stream.
		/// </summary>
		public XStringId Id
		{
			get { return Get<XStringId>(IdName); }
			set { Set(IdName, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to stop the stream.
		/// </summary>
		public bool Stop
		{
			// A missing stop element reads as false.
			get { return Get<bool?>(StopName) ?? default(bool); }
			// False removes the element rather than writing "false", so only stopping requests
			// carry it.
			set { Set(StopName, value ? true : (bool?)null); }
		}

		/// <summary>
		/// Gets or sets the type of stream requested.
		/// </summary>
		public string Type
		{
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		/// <summary>
		/// Gets or sets the format of data produced by the stream.
		/// </summary>
		public string Format
		{
			get { return Get<string>(FormatName); }
			set { Set(FormatName, value); }
		}

		/// <summary>
		/// Gets or sets the maximum number of stream items to return before pausing.
		/// </summary>
		public int? Limit
		{
			// Null leaves the limit element out entirely.
			get { return Get<int?>(LimitName); }
			set { Set(LimitName, value); }
		}

		/// <summary>
		/// Gets or sets the user.
		/// </summary>
		public XAccountId UserId
		{
			get { return Get<XAccountId>(UserIdName); }
			set { Set(UserIdName, value); }
		}

		/// <summary>
		/// Gets or sets the item id.
		/// </summary>
		public XStringId ItemId
		{
			get { return Get<XStringId>(ItemIdName); }
			set { Set(ItemIdName, value); }
		}

		/// <summary>
		/// Gets or sets the cluster id.
		/// </summary>
		public string ClusterId
		{
			get { return Get<string>(ClusterIdName); }
			set { Set(ClusterIdName, value); }
		}

		/// <summary>
		/// Gets or sets the geographical polygon to filter by.
		/// </summary>
		public XGeoPolygon Polygon
		{
			get { return Get<XGeoPolygon>(); }
			set { Set(value); }
		}

		/// <summary>
		/// Gets or sets the string to search by.
		/// </summary>
		public string Search
		{
			get { return Get<string>(SearchName); }
			set { Set(SearchName, value); }
		}

		/// <summary>
		/// Gets or sets a set of subtypes to include.
		/// </summary>
		public IEnumerable<string> Subtypes
		{
			// Multi-valued filters are stored as repeated namespaced child elements, one per
			// value; an absent filter reads as an empty sequence.
			get { return GetAll<string>(SubtypesName); }
			set { Set(SubtypesName, value); }
		}

		/// <summary>
		/// Gets or sets the property to sort results by.
		/// </summary>
		public string SortProperty
		{
			get { return Get<string>(SortPropertyName); }
			set { Set(SortPropertyName, value); }
		}

		/// <summary>
		/// Gets or sets the direction to sort results by.
		/// <para/>
		/// Valid directions include: "asc" or "desc".
		/// </summary>
		public string SortDirection
		{
			get { return Get<string>(SortDirectionName); }
			set { Set(SortDirectionName, value); }
		}

		/// <summary>
		/// Gets or sets a set of user groups to include.
		/// </summary>
		public IEnumerable<XStringId> UserGroupIds
		{
			get { return GetAll<XStringId>(UserGroupIdsName); }
			set { Set(UserGroupIdsName, value); }
		}

		/// <summary>
		/// Gets or sets a set of region ids.
		/// </summary>
		public IEnumerable<XStringId> RegionIds
		{
			get { return GetAll<XStringId>(RegionIdsName); }
			set { Set(RegionIdsName, value); }
		}

		/// <summary>
		/// Gets or sets a set of region group ids.
		/// </summary>
		public IEnumerable<XStringId> RegionGroupIds
		{
			get { return GetAll<XStringId>(RegionGroupIdsName); }
			set { Set(RegionGroupIdsName, value); }
		}

		/// <summary>
		/// Gets or sets the specified states to qualify by.
		/// </summary>
		public IEnumerable<string> Statuses
		{
			get { return GetAll<string>(StatusesName); }
			set { Set(StatusesName, value); }
		}

		/// <summary>
		/// "Update" context relaxes the id and type checks so partial updates can omit SafeZoneId,
		/// Id and Type. All other contexts require them.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			if (context != "Update")
			{
				Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
				Argument.IsNotNull(nameof(Id), Id);
			}

			// A stop request needs nothing beyond its ids, so every filter, sort and format check
			// is skipped.
			if (Stop)
				return;

			if (SortDirection != null)
				Argument.IsOneOf(nameof(SortDirection), SortDirection, "asc", "desc");

			// Type must be valid if request is not an update
			if (context != "Update")
				Argument.IsOneOf(nameof(Type), Type, XSafeZoneStreamTypes.All);

			// Per-type checks run only for the three known types; in "Update" context an unknown
			// or null type skips them.
			if (Type == "alert")
			{
				if (SortProperty != null)
					Argument.IsOneOf(nameof(SortProperty), SortProperty, Alerts.Protocol.XSafeZoneAlertSortProperties.All);
				if (Format != null)
					Argument.IsOneOf(nameof(Format), Format, Alerts.Protocol.XSafeZoneAlertFormats.All);
				// Every status must be an alert state; an empty list passes.
				Statuses.ForEach(x => Argument.IsOneOf(nameof(Statuses), x, Alerts.Protocol.XSafeZoneAlertStates.All));
			}
			else if (Type == "asset")
			{
				// Assets and check-ins reject an item id; only alert streams may filter by item.
				Argument.IsNull(nameof(ItemId), ItemId);
				if (SortProperty != null)
					Argument.IsOneOf(nameof(SortProperty), SortProperty, Assets.Protocol.XSafeZoneAssetSortProperties.All);
				if (Format != null)
					Argument.IsOneOf(nameof(Format), Format, Assets.Protocol.XSafeZoneAssetFormats.All);
				Statuses.ForEach(x => Argument.IsOneOf(nameof(Statuses), x, Assets.Protocol.XSafeZoneAssetStatuses.All));
			}
			else if (Type == "checkin")
			{
				Argument.IsNull(nameof(ItemId), ItemId);
				if (SortProperty != null)
					Argument.IsOneOf(nameof(SortProperty), SortProperty, SafeZone.CheckIns.Protocol.XSafeZoneCheckInSortProperties.All);
				if (Format != null)
					Argument.IsOneOf(nameof(Format), Format, SafeZone.CheckIns.Protocol.XSafeZoneCheckInFormats.All);
				Statuses.ForEach(x => Argument.IsOneOf(nameof(Statuses), x, SafeZone.CheckIns.Protocol.XSafeZoneCheckInStatuses.All));
			}
		}
	}
}
