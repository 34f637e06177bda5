/*
 * Adds helpers to the tag builders that make safezone_asset tags for region groups, regions,
 * status and type, as single tags or as sets built from many ids.
 */
namespace SolteLio.SafeZone.Assets.Protocol
{
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.Tags.Protocol;
	using PostSharp.Patterns.Contracts;
	using System.Collections.Generic;
	using System.Linq;

	public static class XBuilderExtensions
	{
		/// <summary>
		/// The builder argument is only the extension hook; the tag always comes from the static
		/// XTag.Build.
		/// </summary>
		public static XTag AssetRegionGroupTag(this XBuilder<XTag> builder, [NotNull] string value)
		{
			return XTag.Build.Tag("safezone_asset", "region_group", value);
		}

		public static XTag AssetRegionGroupTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
		{
			// The string and XStringId overloads give the same tag for the same text, because the
			// id is cast to string first.
			return XTag.Build.Tag("safezone_asset", "region_group", (string) value);
		}

		public static XTags AssetRegionGroupTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
		{
			// Tags gets a lazy Select over values, so the id sequence must still be readable
			// whenever the tags are enumerated later.
			return new XTags
			{
				Tags = values.Select(x => XTag.Build.Tag("safezone_asset", "region_group", (string) x)),
			};
		}

		public static XTag AssetRegionTag(this XBuilder<XTag> builder, [NotNull]  string value)
		{
			return XTag.Build.Tag("safezone_asset", "region", value);
		}

		public static XTag AssetRegionTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
		{
			return XTag.Build.Tag("safezone_asset", "region", (string) value);
		}

		public static XTags AssetRegionTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
		{
			return new XTags
			{
				Tags = values.Select(x => XTag.Build.Tag("safezone_asset", "region", (string) x)),
			};
		}

		/// <summary>
		/// Unlike the region helpers, the status and type helpers have no NotNull contract on
		/// value.
		/// </summary>
		public static XTag AssetStatusTag(this XBuilder<XTag> builder, string value)
		{
			return XTag.Build.Tag("safezone_asset", "status", value);
		}

		public static XTag AssetTypeTag(this XBuilder<XTag> builder, string value)
		{
			return XTag.Build.Tag("safezone_asset", "type", value);
		}
	}
}
