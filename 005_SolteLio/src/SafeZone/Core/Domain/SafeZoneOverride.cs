/*
 * Resolves overrides on safe zone regions, region groups, floors and features into deep copies
 * with the overrides merged in. The zone-level methods clone the zone and pass each child to a
 * per-fragment method. That method clones the fragment, applies each matching override through
 * ApplyTo and recurses into contained features and floors. The tags-only pass applies unscheduled
 * overrides and keeps scheduled ones on the result. The timed pass applies the overrides active at
 * the given time in the fragment's time zone, then clears the override list.
 */
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Core.Domain
{
	public static class SafeZoneOverride
	{
		/// <summary>
		/// Typed entry points that forward to the generic ApplyTo, which changes value in place;
		/// every caller in this class passes a fresh clone.
		/// </summary>
		public static void ApplyTo([NotNull] XSafeZoneOverride ov,
		                           [NotNull] XSafeZoneRegion value)
		{
			ApplyTo<XSafeZoneRegion>(ov, value);
		}
		
		public static void ApplyTo([NotNull] XSafeZoneOverride ov,
		                           [NotNull] XSafeZoneRegionGroup value)
		{
			ApplyTo<XSafeZoneRegionGroup>(ov, value);
		}
		
		public static void ApplyTo([NotNull] XSafeZoneOverride ov,
		                           [NotNull] XSafeZoneFeature value)
		{
			ApplyTo<XSafeZoneFeature>(ov, value);
		}
		
		public static void ApplyTo([NotNull] XSafeZoneOverride ov,
		                           [NotNull] XSafeZoneRegionFloor value)
		{
			ApplyTo<XSafeZoneRegionFloor>(ov, value);
		}
		
		/// <summary>
		/// Merges one override into the fragment's XML element in place. If the fragment has no
		/// data form and the override has one, the override's form is inserted, at its ordered
		/// position when T declares an element order. If both have one, the override's form
		/// replaces the fragment's and keeps only the fields the override lacks. With no override
		/// form, the fragment's form stays as is. Each call builds on the previous one, so when two
		/// overrides set the same field, the later one's value remains.
		/// </summary>
		private static void ApplyTo<T>(XSafeZoneOverride ov, T fragment)
			where T : XFragment<T>, new()
		{
			var element = fragment.Element;
			
			var dataForm = ov.DataForm;
			var df = (XDataForm) element.Element(XDataForm.XName);
			
			if (df == null && dataForm != null)
			{
				if (XFragmentInfo<T>.HasElementOrder)
					element.Replace(XFragmentInfo<T>.ElementOrder, XDataForm.XName, dataForm.Element);
				else
					element.Replace(XDataForm.XName, dataForm.Element);
			}
			else if (df != null && dataForm != null)
			{
				// Cloned because the next step adds fields to it; without the clone the override
				// itself would change and carry this fragment's fields into later applications.
				var newDataForm = dataForm.DeepClone();
				df.CopyMissingFieldsTo(newDataForm);
				df.Element.ReplaceWith(newDataForm.Element);
			}

			if (fragment is XSafeZoneFeature)
			{
				foreach (var e in ov.OverridingElements)
				{
					// The data form was merged above, so it is skipped here to avoid replacing it
					// wholesale.
					if (e.Name != XDataForm.XName)
					{
						var existing = element.Element(e.Name);
				
						// A same-named element is swapped out; otherwise the new one is inserted,
						// honouring element order when T has one.
						if (existing != null)
							existing.ReplaceWith(e);
						else if (XFragmentInfo<T>.HasElementOrder)
							element.Replace(XFragmentInfo<T>.ElementOrder, e.Name, e);
						else
							element.Replace(e.Name, e);
					}
				}
			}
		}
		
		/// <summary>
		/// Tags-only pass over a clone of the whole zone: each region, region group and top-level
		/// feature gets its unscheduled overrides applied, and scheduled ones stay attached for a
		/// later timed pass.
		/// </summary>
		public static XSafeZone WithOverridesApplied([NotNull] this XSafeZone safeZone,
		                                             XTags? tags)
		{
			var result = safeZone.DeepClone();
			
			result.Regions = result.Regions
				.Select(x => WithOverridesApplied(x, tags))
				.ToArray();

			result.RegionGroups = result.RegionGroups
				.Select(x => WithOverridesApplied(x, tags))
				.ToArray();

			result.Features = result.Features
				.Select(x => WithOverridesApplied(x, tags))
				.ToArray();
			
			return result;
		}
		
		public static XSafeZone WithOverridesApplied([NotNull] this XSafeZone safeZone,
		                                             DateTimeOffset time)
		{
			return WithOverridesApplied(safeZone, null, time);
		}
		
		public static XSafeZone WithOverridesApplied([NotNull] this XSafeZone safeZone,
		                                             XTags? tags,
		                                             DateTimeOffset time)
		{
			// Schedules come from the original zone and are materialised once, so every nested
			// call shares the same array.
			var globalSchedules = safeZone.Schedules.ToArray();
				
			var result = safeZone.DeepClone();
			
			// Regions and groups are evaluated in the time zone that safeZone.GetTimeZone resolves
			// for each one; top-level features use the zone's own time zone.
			result.Regions = result.Regions
				.Select(x => WithOverridesApplied(x, tags, globalSchedules, time, safeZone.GetTimeZone(x)))
				.ToArray();

			result.RegionGroups = result.RegionGroups
				.Select(x => WithOverridesApplied(x, tags, globalSchedules, time, safeZone.GetTimeZone(x)))
				.ToArray();

			result.Features = result.Features
				.Select(x => WithOverridesApplied(x, tags, globalSchedules, time, safeZone.GetTimeZone()))
				.ToArray();
			
			return result;
		}
		
		/// <summary>
		/// Timed resolution of a region: overrides that match the tags and are active at time in tz
		/// are applied to a clone in the order OverridesFor yields them.
		/// </summary>
		public static XSafeZoneRegion WithOverridesApplied([NotNull] this XSafeZoneRegion region,
		                                                   XTags? tags,
		                                                   [NotNull] IEnumerable<XSafeZoneSchedule>
		                                                                            globalSchedules,
		                                                   DateTimeOffset time,
		                                                   [NotNull] TimeZoneInfo tz)
		{
			// NOTE: it is important to do apply floor overrides last
			var activeTagOverrides = region
				.OverridesFor(tags)
				.Where(x => x.IsActive(globalSchedules, time, tz));

			var overridden = region.DeepClone();

			// The region's own overrides go in before features and floors are rebuilt from the
			// clone, as the note above requires.
			activeTagOverrides
				.ForEach(x => ApplyTo(x, overridden));
			
			overridden.Features = overridden
				.Features
				.Select(x => WithOverridesApplied(x, tags, globalSchedules, time, tz))
				.ToArray();
			
			overridden.Floors = overridden
				.Floors
				.Select(x => WithOverridesApplied(x, tags, globalSchedules, time, tz))
				.ToArray();

			// Every override is resolved by now, so none are kept on the result.
			overridden.Overrides = Enumerable.Empty<XSafeZoneOverride>();
			
			// The version gains the resolution time; for example, version 3 becomes 3- followed by
			// time in ISO UTC form, so results for different times carry different versions.
			overridden.Version = region.Version + "-" + time.ToIsoUtcString();
			
			return overridden;
		}
		
		/// <summary>
		/// Tags-only resolution of a region: overrides without a schedule are applied now, while
		/// scheduled ones cannot be judged without a time and stay on the result's Overrides for
		/// the timed overload.
		/// </summary>
		public static XSafeZoneRegion WithOverridesApplied([NotNull] this XSafeZoneRegion region,
		                                                   XTags? tags)
		{
			var tagOverrides = region
				.OverridesFor(tags)
				.Where(x => !x.HasSchedule);
				
			var scheduledOverrides = region
				.OverridesFor(tags)
				.Where(x => x.HasSchedule);

			var overridden = region.DeepClone();
			
			// re-ordering DOES NOT work with overrides
			// because of the way DataForm is merged
			// with the region
			tagOverrides
				.ForEach(x => ApplyTo(x, overridden));
			
			overridden.Features = overridden
				.Features
				.Select(x => WithOverridesApplied(x, tags))
				.ToArray();
			
			overridden.Floors = overridden
				.Floors
				.Select(x => WithOverridesApplied(x, tags))
				.ToArray();
				
			// The version is left unchanged here because no time was involved.
			overridden.Overrides = scheduledOverrides.ToArray();
			
			return overridden;
		}
		
		/// <summary>
		/// Timed resolution of a floor: like the region overload, but with only features below it
		/// and no version suffix.
		/// </summary>
		public static XSafeZoneRegionFloor
			WithOverridesApplied([NotNull] this XSafeZoneRegionFloor regionFloor,
			                     XTags? tags,
			                     [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules,
			                     DateTimeOffset time,
			                     [NotNull] TimeZoneInfo tz)
		{
			var activeTagOverrides = regionFloor
				.OverridesFor(tags)
				.Where(x => x.IsActive(globalSchedules, time, tz));

			var overridden = regionFloor.DeepClone();
			
			activeTagOverrides
				.ForEach(x => ApplyTo(x, overridden));
						
			overridden.Features = overridden
				.Features
				.Select(x => WithOverridesApplied(x, tags, globalSchedules, time, tz))
				.ToArray();

			overridden.Overrides = Enumerable.Empty<XSafeZoneOverride>();
			
			return overridden;
		}
		
		/// <summary>
		/// Tags-only floor resolution, mirroring the region overload.
		/// </summary>
		public static XSafeZoneRegionFloor
			WithOverridesApplied([NotNull] this XSafeZoneRegionFloor regionFloor,
			                     XTags? tags)
		{
			var tagOverrides = regionFloor
				.OverridesFor(tags)
				.Where(x => !x.HasSchedule);
				
			var scheduledOverrides = regionFloor
				.OverridesFor(tags)
				.Where(x => x.HasSchedule);

			var overridden = regionFloor.DeepClone();
			
			tagOverrides
				.ForEach(x => ApplyTo(x, overridden));
						
			overridden.Features = overridden
				.Features
				.Select(x => WithOverridesApplied(x, tags))
				.ToArray();
				
			overridden.Overrides = scheduledOverrides.ToArray();
			
			return overridden;
		}

		/// <summary>
		/// Timed resolution of a region group; like regions, it suffixes Version with the UTC
		/// resolution time.
		/// </summary>
		public static XSafeZoneRegionGroup
			WithOverridesApplied([NotNull] this XSafeZoneRegionGroup regionGroup,
			                     XTags? tags,
			                     [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules,
			                     DateTimeOffset time,
			                     [NotNull] TimeZoneInfo tz)
		{
			var activeTagOverrides = regionGroup
				.OverridesFor(tags)
				.Where(x => x.IsActive(globalSchedules, time, tz));

			var overridden = regionGroup.DeepClone();
			
			// re-ordering DOES NOT work with overrides
			// because of the way DataForm is merged
			// with the region group
			activeTagOverrides
				.ForEach(x => ApplyTo(x, overridden));

			overridden.Features = overridden
				.Features
				.Select(x => WithOverridesApplied(x, tags, globalSchedules, time, tz))
				.ToArray();
			
			overridden.Overrides = Enumerable.Empty<XSafeZoneOverride>();
			
			overridden.Version = regionGroup.Version + "-" + time.ToIsoUtcString();
			
			return overridden;
		}
		
		/// <summary>
		/// Tags-only resolution of a region group: unscheduled overrides are applied, then its
		/// features are resolved, and scheduled overrides are kept.
		/// </summary>
		public static XSafeZoneRegionGroup
			WithOverridesApplied([NotNull] this XSafeZoneRegionGroup regionGroup,
			                     XTags? tags)
		{
			var tagOverrides = regionGroup
				.OverridesFor(tags)
				.Where(x => !x.HasSchedule);
				
			var scheduledOverrides = regionGroup
				.OverridesFor(tags)
				.Where(x => x.HasSchedule);

			var overridden = regionGroup.DeepClone();
			
			tagOverrides
				.ForEach(x => ApplyTo(x, overridden));

			overridden.Features = overridden
				.Features
				.Select(x => WithOverridesApplied(x, tags))
				.ToArray();
			
			overridden.Overrides = scheduledOverrides.ToArray();
			
			return overridden;
		}

		/// <summary>
		/// Leaf of the timed recursion: a feature has no children, so only its own active overrides
		/// are applied, and for features these also replace matching elements other than the data
		/// form.
		/// </summary>
		public static XSafeZoneFeature
			WithOverridesApplied([NotNull] this XSafeZoneFeature feature,
			                     XTags? tags,
			                     [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules,
			                     DateTimeOffset time,
			                     [NotNull] TimeZoneInfo tz)
		{
			var activeTagOverrides = feature
				.OverridesFor(tags)
				.Where(x => x.IsActive(globalSchedules, time, tz));

			var overridden = feature.DeepClone();
			
			activeTagOverrides
				.ForEach(x => ApplyTo(x, overridden));
						
			overridden.Overrides = Enumerable.Empty<XSafeZoneOverride>();
			
			return overridden;
		}
		
		/// <summary>
		/// Leaf of the tags-only recursion; scheduled overrides remain for a timed pass.
		/// </summary>
		public static XSafeZoneFeature
			WithOverridesApplied([NotNull] this XSafeZoneFeature feature,
			                     XTags? tags)
		{
			var tagOverrides = feature
				.OverridesFor(tags)
				.Where(x => !x.HasSchedule);
				
			var scheduledOverrides = feature
				.OverridesFor(tags)
				.Where(x => x.HasSchedule);

			var overridden = feature.DeepClone();
			
			tagOverrides
				.ForEach(x => ApplyTo(x, overridden));
						
			overridden.Overrides = scheduledOverrides.ToArray();
			
			return overridden;
		}
	}
}
