/*
 * Collects message tags as strings of the form "ns:name=value", optionally led by one operator
 * character, in a set deduplicated by TagComparer, and turns them into XTags or XTagsMatch
 * objects. The constructors call Add, and every Add overload goes through AddCore, which first
 * runs RemoveCore on the incoming strings. That way a wildcard-valued tag clears the stored values
 * of its namespace and name before it is added. AddMissing, AddOrUpdate and RemoveAll match stored
 * strings by prefix, case-insensitively, after SkipOp strips the operator. Mutating methods return
 * the builder so calls can be chained.
 */
namespace SolteLio.Messaging.Modules.Tags.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolteLio.Linq;
    using SolteLio.Messaging.Modules.Tags.Protocol;
    using PostSharp.Patterns.Contracts;

    public class TagsBuilder
    {
        /// <summary>
        /// Equality here comes from TagComparer. That is separate from the ordinal-ignore-case
        /// prefix checks used by the key-based methods.
        /// </summary>
        private readonly HashSet<string> _tags = new (TagComparer.Instance);

        public TagsBuilder()
        {
        }

        public TagsBuilder([NotNull] IEnumerable<string> tags)
        {
            this.Add(tags);
        }

        public TagsBuilder([NotNull] IEnumerable<XTag> tags)
        {
            this.Add(tags);
        }

        public TagsBuilder([NotNull] XTags tags)
        {
            this.Add(tags);
        }

        /// <summary>
        /// Flattens the tags of all given XTags into one sequence and adds them in array order.
        /// </summary>
        public TagsBuilder([NotNull] params XTags[] tags)
        {
            this.Add(tags.SelectMany(x => x.Tags));
        }

        public TagsBuilder([NotNull] params string[] tags)
        {
            this.Add(tags);
        }

        public TagsBuilder([NotNull] params XTag[] tags)
        {
            this.Add(tags);
        }

        public bool IsEmpty => this._tags.IsEmpty();

        /// <summary>
        /// A null builder converts to null rather than throwing.
        /// </summary>
        public static explicit operator XTags(TagsBuilder value) => value?.ToTags();

        public TagsBuilder Add([NotNull] IEnumerable<string> tags) => this.AddCore(tags);

        public TagsBuilder Add([NotNull] params string[] tags) => this.AddCore(tags);

        public TagsBuilder Add([NotNull] params XTag[] tags) => this.AddCore(tags.Select(x => x.Tag));

        public TagsBuilder Add([NotNull] IEnumerable<XTag> tags) => this.AddCore(tags
            .Select(x => x.Tag));

        public TagsBuilder Add([NotEmpty] string tag) => this.AddCore(tag);

        public TagsBuilder Add([NotNull] XTags tags) => this.AddCore(tags.Tags
            .Select(x => x.Tag));

        /// <summary>
        /// Builds the tag without an operator, so ("app", "env", "prod") adds "app:env=prod". Other
        /// stored app:env values are kept.
        /// </summary>
        public TagsBuilder Add([NotEmpty] string ns, [NotEmpty] string name, [NotNull] string value) => this
            .AddCore($"{ns}:{name}={value}");

        /// <summary>
        /// The operator goes first, so ('+', "app", "env", "prod") gives "+app:env=prod".
        /// </summary>
        public TagsBuilder Add(char op, [NotEmpty] string ns, [NotEmpty] string name, [NotNull] string value) => this
            .AddCore($"{op}{ns}:{name}={value}");

        private TagsBuilder AddCore(params string[] tags) => this.AddCore(tags.AsEnumerable());

        /// <summary>
        /// Removing before the union has two effects. An incoming wildcard tag first wipes every
        /// stored value of its ns:name. An incoming string equal to a stored one replaces it
        /// instead of being ignored by the set.
        /// </summary>
        private TagsBuilder AddCore(IEnumerable<string> tags)
        {
            this.RemoveCore(tags);

            this._tags.UnionWith(tags);
            return this;
        }

        public TagsBuilder AddMissing([NotNull] params XTag[] tags) => this.AddMissing((IEnumerable<XTag>)tags);

        public TagsBuilder AddMissing([NotNull] IEnumerable<XTag> tags)
        {
            var missing = new List<XTag>();
            foreach (var tag in tags)
            {
                // A stored tag counts as present whatever its value or operator. With
                // "+app:env=prod" stored, adding app:env=dev is skipped.
                if (!this._tags.Any(x =>
                    SkipOp(x).StartsWith($"{tag.Namespace}:{tag.Name}=", StringComparison.OrdinalIgnoreCase)))
                {
                    missing.Add(tag);
                }
            }

            return this.AddCore(missing.Select(x => x.Tag));
        }

        /// <summary>
        /// Drops a leading operator so prefix checks see "ns:name=...". An empty string is returned
        /// unchanged.
        /// </summary>
        static string SkipOp(string tag)
        {
            return tag.Length > 0 && TagParser.IsValidOperator(tag[0])
                ? tag.Substring(1)
                : tag;
        }

        /// <summary>
        /// Clears all stored values for each incoming key before adding any incoming tag. Two
        /// incoming tags with the same key therefore both survive.
        /// </summary>
        public TagsBuilder AddOrUpdate([NotNull] IEnumerable<XTag> tags)
        {
            foreach (var tag in tags)
            {
                this._tags.RemoveWhere(x =>
                    SkipOp(x).StartsWith($"{tag.Namespace}:{tag.Name}=", StringComparison.OrdinalIgnoreCase));
            }

            return this.AddCore(tags.Select(x => x.Tag));
        }

        public TagsBuilder AddOrUpdate([NotNull] params XTag[] tags) => this.AddOrUpdate((IEnumerable<XTag>)tags);

        /// <summary>
        /// Writes straight to the set, skipping AddCore's wildcard pass. The removal above has
        /// already dropped earlier values of this key.
        /// </summary>
        public TagsBuilder AddOrUpdate([NotEmpty] string ns, [NotEmpty] string name, [NotNull] string value)
        {
            this._tags.RemoveWhere(x =>
                SkipOp(x).StartsWith($"{ns}:{name}=", StringComparison.OrdinalIgnoreCase));

            this._tags.Add($"{ns}:{name}={value}");
            return this;
        }

        /// <summary>
        /// Returns an array copy, so later changes to the builder do not show in it.
        /// </summary>
        public IEnumerable<string> GetTags() => this._tags.ToArray();

        public TagsBuilder Remove([NotNull] XTags tags) => this.RemoveCore(tags.Tags
            .Select(x => x.Tag));

        public TagsBuilder Remove([NotEmpty] string tag) => this.RemoveCore(tag);

        public TagsBuilder Remove([NotNull] params XTag[] tags) => this.RemoveCore(tags.Select(x => x.Tag));

        public TagsBuilder Remove([NotNull] params string[] tags) => this.RemoveCore(tags);

        public TagsBuilder Remove([NotNull] IEnumerable<XTag> tags) => this.RemoveCore(tags.Select(x => x.Tag));

        public TagsBuilder Remove([NotNull] IEnumerable<string> tags) => this.RemoveCore(tags);

        /// <summary>
        /// Only whole "ns:name=" prefixes match, so RemoveAll("app", "env") leaves
        /// "app:environment=x".
        /// </summary>
        public TagsBuilder RemoveAll([NotEmpty] string ns, [NotEmpty] string name)
        {
            this._tags.RemoveWhere(x =>
                SkipOp(x).StartsWith($"{ns}:{name}=", StringComparison.OrdinalIgnoreCase));

            return this;
        }

        /// <summary>
        /// Removes every tag in the namespace, with or without an operator.
        /// </summary>
        public TagsBuilder RemoveAll([NotEmpty] string ns)
        {
            this._tags.RemoveWhere(x =>
                SkipOp(x).StartsWith($"{ns}:", StringComparison.OrdinalIgnoreCase));

            return this;
        }

        TagsBuilder RemoveCore(params string[] tags) => this.RemoveCore(tags.AsEnumerable());

        TagsBuilder RemoveCore(IEnumerable<string> tags)
        {
            foreach (var tag in tags)
            {
                // A tag whose value equals XTag.WildcardValue clears every stored tag with the
                // same namespace and name, whatever their operator or value. The wildcard's own
                // operator plays no part in the match.
                if (TagParser.TryParseInto(
                        tag,
                        out var op,
                        out var ns,
                        out var name,
                        out var value)
                    && value == XTag.WildcardValue)
                {
                    this._tags.RemoveWhere(x =>
                        SkipOp(x).StartsWith(ns + ":" + name + "=", StringComparison.OrdinalIgnoreCase));
                }

                // The exact string is removed as well, which handles ordinary tags and strings
                // TagParser cannot parse.
                this._tags.Remove(tag);
            }

            return this;
        }

        /// <summary>
        /// Entries are sorted with TagComparer and each string becomes an XTag.
        /// </summary>
        public XTags ToTags() => new()
        {
            Tags = this._tags
                .OrderBy(x => x, TagComparer.Instance)
                .Select(x => new XTag
                {
                    Tag = x,
                })
        };

        /// <summary>
        /// Same projection as ToTags, but into XTagsMatch.
        /// </summary>
        public XTagsMatch ToTagsMatch() => new()
        {
            Tags = this._tags
                .OrderBy(x => x, TagComparer.Instance)
                .Select(x => new XTag
                {
                    Tag = x,
                })
        };
    }
}
