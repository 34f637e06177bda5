/*
 * Extension methods on tag builders that create tags under the "safezone_checkin" prefix. They
 * make region and region-group tags from a plain string, a string id, or a sequence of string ids,
 * plus a flag tag that turns off disconnection alerts. Every tag is built through
 * XFragment<XTag>.Build.Tag with the same prefix string.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
	public static class XBuilderExtensions
	{
		public static XTag CheckInRegionGroupTag(this XBuilder<XTag> builder, [NotNull] string value)
		{
			return XFragment<XTag>.Build.Tag("safezone_checkin", "region_group", value);
		}

		public static XTag CheckInRegionGroupTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
		{
			return XFragment<XTag>.Build.Tag("safezone_checkin", "region_group", (string)value);
		}

		/// <summary>
		/// Each id is cast to string and becomes its own region_group tag, and an empty sequence
		/// yields an XTags holding no tags.
		/// </summary>
		public static XTags CheckInRegionGroupTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
		{
			return new XTags { Tags = values.Select(x => XFragment<XTag>.Build.Tag("safezone_checkin", "region_group", (string)x)) };
		}

		public static XTag CheckInRegionTag(this XBuilder<XTag> builder, [NotNull] string value)
		{
			return XFragment<XTag>.Build.Tag("safezone_checkin", "region", value);
		}

		public static XTag CheckInRegionTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
		{
			return XFragment<XTag>.Build.Tag("safezone_checkin", "region", (string)value);
		}

		/// <summary>
		/// Works like the region-group version but uses the "region" key.
		/// </summary>
		public static XTags CheckInRegionTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
		{
			return new XTags { Tags = values.Select(x => XFragment<XTag>.Build.Tag("safezone_checkin", "region", (string)x)) };
		}

		/// <summary>
		/// bool.ToString() gives "True" with a capital T, so any code that compares this tag's
		/// value must match that casing.
		/// </summary>
		public static XTag CheckInDisableDisconnectionAlertsTag(this XBuilder<XTag> builder)
		{
			return XFragment<XTag>.Build.Tag("safezone_checkin", "disable_disconnection_alerts", true.ToString());
		}
	}
}
