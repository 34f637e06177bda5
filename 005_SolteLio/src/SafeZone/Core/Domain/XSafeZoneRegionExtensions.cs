/*
 * Computes a region's effective data form and features by layering the region's own values over
 * those of its region group.
 */
using System.Collections.Generic;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Core.Protocol;

namespace SolteLio.SafeZone.Core.Domain
{
	public static class XSafeZoneRegionExtensions
	{
		public static XDataForm InheritDataForm([NotNull]this XSafeZoneRegion region, XSafeZoneRegionGroup regionGroup)
		{
			// With no group form, the region's form is returned as it is, or a new empty form if
			// the region has none. Otherwise the region's fields are copied first and the group
			// fills only the fields that are missing. Empty values and metadata are then stripped.
			var value = (regionGroup?.DataForm == null)
				? (region.DataForm ?? new XDataForm())
				: new XDataForm().Self(x =>
				{
					region.DataForm?.CopyFieldsTo(x);
					regionGroup.DataForm.CopyMissingFieldsTo(x);
				})
					.WithoutEmptyValues()
					.WithoutMetadata();
			return value;
		}

		public static IEnumerable<XSafeZoneFeature> InheritFeatures([NotNull]this XSafeZoneRegion region, XSafeZoneRegionGroup regionGroup)
		{
			var value = (regionGroup == null)
				? region.Features
				: new List<XSafeZoneFeature>().Self(x =>
				{
					foreach (var feature in region.Features)
					{
						var floorFeature = regionGroup.Feature(feature.Name);
						// A feature with no group counterpart carrying a form is kept as it is.
						// Otherwise it is cloned, so that filling in group defaults never alters
						// the region's own feature.
						if (floorFeature?.DataForm == null)
						{
							x.Add(feature);
							continue;
						}
						var clone = (XSafeZoneFeature)feature.DeepClone();
						if (clone.DataForm == null)
							clone.DataForm = new XDataForm();
						floorFeature.DataForm.CopyMissingFieldsTo(clone.DataForm);
						x.Add(clone);
					}
					// Group features are appended after the region's, and the combined list is
					// then reduced to distinct names by OrderedDistinct.
					x.AddRange(regionGroup.Features);
				})
				.OrderedDistinct(x => x.Name);
			return value;
		}
	}
}
