/*
 * Decides whether two tag sets are compatible and applies tag patches guarded by such a check.
 * TagsMatcher turns each input form into a MachineTag array, treating null as empty. It then
 * groups both sides by each tag's grouping key and compares them group by group. TagsPatcher uses
 * it to test a match condition against the existing tags before applying removals and additions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Tags.Domain
{
	public class TagsMatcher
	{
		public static bool IsMatch(XTags tags1, XTags tags2)
		{
			return new TagsMatcher(tags1, tags2).IsMatch();
		}

		public static bool IsMatch(IEnumerable<XTag> tags1, IEnumerable<XTag> tags2)
		{
			return new TagsMatcher(tags1, tags2).IsMatch();
		}

		public static bool IsMatch(IEnumerable<MachineTag> tags1, IEnumerable<MachineTag> tags2)
		{
			return new TagsMatcher(tags1, tags2).IsMatch();
		}

		public static bool IsMatch(IEnumerable<string> tags1, IEnumerable<string> tags2)
		{
			return new TagsMatcher(tags1, tags2).IsMatch();
		}

		public TagsMatcher(IEnumerable<XTag> tags1, IEnumerable<XTag> tags2)
		{
			_tags1 = tags1?.Select(x => new MachineTag(x.Tag)).ToArray() ?? Array.Empty<MachineTag>();
			_tags2 = tags2?.Select(x => new MachineTag(x.Tag)).ToArray() ?? Array.Empty<MachineTag>();
		}

		public TagsMatcher(IEnumerable<MachineTag> tags1, IEnumerable<MachineTag> tags2)
		{
			_tags1 = tags1?.ToArray() ?? Array.Empty<MachineTag>();
			_tags2 = tags2?.ToArray() ?? Array.Empty<MachineTag>();
		}

		public TagsMatcher(IEnumerable<string> tags1, IEnumerable<string> tags2)
		{
			_tags1 = tags1?.Select(x => new MachineTag(x)).ToArray() ?? Array.Empty<MachineTag>();
			_tags2 = tags2?.Select(x => new MachineTag(x)).ToArray() ?? Array.Empty<MachineTag>();
		}

		public TagsMatcher(XTags tags1, XTags tags2)
		{
			_tags1 = (tags1 ?? XTags.Empty).Select(x => new MachineTag(x.Tag)).ToArray();
			_tags2 = (tags2 ?? XTags.Empty).Select(x => new MachineTag(x.Tag)).ToArray();
		}

		public bool IsMatch()
		{
			// Both sides are keyed by AsGrouping, and tags that share a key are compared only with
			// each other.
			var tagsGroupedByKey = _tags1.GroupBy(x => x.AsGrouping()).ToDictionary(x => x.Key, x => x.ToArray());
			var relevantTagGroupsByKey = _tags2.GroupBy(x => x.AsGrouping()).ToDictionary(x => x.Key, x => x.ToArray());

			foreach (var pair in tagsGroupedByKey)
			{
				// A key on both sides needs at least one tag in the first group to match some tag
				// in the second. Matched keys are removed, so the second loop sees only unpaired
				// keys.
				if (relevantTagGroupsByKey.TryGetValue(pair.Key, out var relevantTags))
				{
					if (pair.Value.Any(item1 => relevantTags.Any(item1.IsMatch)) == false)
						return false;

					relevantTagGroupsByKey.Remove(pair.Key);
				}
				else
				{
					// A key found only on the first side fails the match only when one of its tags
					// is required; optional tags may go unpaired.
					if (pair.Value.Any(x => x.IsRequired))
						return false;
				}
			}
			// Groups left here have no key on the first side, so any required tag among them fails
			// the match.
			foreach (var pair in relevantTagGroupsByKey)
			{
				if (tagsGroupedByKey.TryGetValue(pair.Key, out var tags))
				{
					if (pair.Value.Any(item1 => tags.Any(item1.IsMatch)) == false)
						return false;
				}
				else
				{
					if (pair.Value.Any(x => x.IsRequired))
						return false;
				}
			}
			// Two empty or null inputs reach this point and match.
			return true;
		}

		private readonly MachineTag[] _tags1;
		private readonly MachineTag[] _tags2;
	}

	public static class TagsPatcher
	{
		public static (XTags Patched, bool IsUpdated) Patch(XTags existing, [NotNull] XTags add, [NotNull] XTags remove, [NotNull] XTagsMatch match)
		{
			var result = existing ?? XTags.Empty;

			// A non-empty match condition must be met by the existing tags; otherwise nothing is
			// patched and Patched is null.
			if (!match.IsEmpty() && !TagsMatcher.IsMatch((IEnumerable<XTag>)match, (IEnumerable<XTag>)result))
				return (null, false);

			var builder = new TagsBuilder(result);
			builder.Remove(remove);
			builder.Add(add);
			var patched = builder.ToTags();

			// Returns null and false when the patched tags equal the existing ones under ==, so
			// callers have nothing to store.
			if (patched == result)
				return (null, false);

			return (patched, true);
		}
	}
}
