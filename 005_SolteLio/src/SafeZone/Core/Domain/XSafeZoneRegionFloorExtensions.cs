/*
 * Applies the same layering one level deeper, for a floor inside a region inside an optional
 * group. Floor values take precedence, then the region's, then the group's.
 */
using System.Collections.Generic;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Core.Protocol;

namespace SolteLio.SafeZone.Core.Domain
{
	public static class XSafeZoneRegionFloorExtensions
	{
		public static XDataForm InheritDataForm([NotNull]this XSafeZoneRegionFloor floor, [NotNull]XSafeZoneRegion region, XSafeZoneRegionGroup regionGroup)
		{
			// The region form has already been merged with the group form, so floor fields win,
			// then region fields, then group fields.
			var regionForm = region.InheritDataForm(regionGroup);
			var value = new XDataForm().Self(x =>
				{
					floor.DataForm?.CopyFieldsTo(x);
					regionForm.CopyMissingFieldsTo(x);
				})
					.WithoutEmptyValues()
					.WithoutMetadata();
			return value;
		}

		public static IEnumerable<XSafeZoneFeature> InheritFeatures([NotNull]this XSafeZoneRegionFloor floor, [NotNull]XSafeZoneRegion region, XSafeZoneRegionGroup regionGroup)
		{
			var value = new List<XSafeZoneFeature>().Self(x =>
				{
					foreach (var feature in floor.Features)
					{
						// Here floorFeature holds the region's feature of the same name, and
						// globalFeature holds the group's.
						var floorFeature = region.Feature(feature.Name);
						var globalFeature = regionGroup?.Feature(feature.Name);
						// The feature is cloned only when the region or the group can supply
						// defaults, so the floor's own object is never changed.
						if ((floorFeature?.DataForm == null) && (globalFeature?.DataForm == null))
						{  x.Add(feature);
							continue;
						}
						var clone = (XSafeZoneFeature)feature.DeepClone();
						if (clone.DataForm == null)
							clone.DataForm = new XDataForm();
						// Region defaults are applied before group defaults, so a field missing on
						// the floor takes the region's value ahead of the group's.
						floorFeature?.DataForm?.CopyMissingFieldsTo(clone.DataForm);
						globalFeature?.DataForm?.CopyMissingFieldsTo(clone.DataForm);
						x.Add(clone);
					}
					// Region features and then group features are appended after the floor's, and
					// the list is then made distinct by name.
					x.AddRange(region.Features);
					if (regionGroup != null)
						x.AddRange(regionGroup.Features);
				})
				.OrderedDistinct(x => x.Name);
			return value;
		}
	}
}
