namespace SolteLio.Messaging.Modules.Tags.Protocol
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// Ordered collection of tag child elements; insertion order is kept in the XML.
    /// </summary>
    public class XTags : XFragment<XTags>, IEnumerable<XTag>
    {
        public const string JName = "tags";
        public new static readonly XName XName = XTagNames.Namespace.GetName(JName);
        /// <summary>
        /// The shared empty instance is sealed so callers cannot add to it.
        /// </summary>
        private static readonly Lazy<XTags> LazyEmpty = new Lazy<XTags>(() => new XTags().AsSealed());

        /// <summary>
        /// A required and a negated copy of one tag cannot both be satisfied, so this set is meant
        /// to match nothing.
        /// </summary>
        private static readonly Lazy<XTags> LazyNever = new Lazy<XTags>(() => new XTags
        {
            "*reserved:never_match=true",
            "!reserved:never_match=true"
        }.AsSealed());

        public static explicit operator XTags(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Copies the tags into a match fragment; a null source gives null.
        /// </summary>
        public static explicit operator XTagsMatch(XTags value)
        {
            return value == null ? null : new XTagsMatch(value.Tags);
        }

        public static XTags Empty => LazyEmpty.Value;

        public static XTags Never => LazyNever.Value;

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTags class. </summary>
        public XTags()
        {
        }

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTags class. </summary>
        /// <param name="tags"> The tags. </param>
        public XTags(IEnumerable<XTag> tags)
        {
            Tags = tags;
        }

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTags class. </summary>
        /// <param name="tags"> The tags. </param>
        public XTags(params XTag[] tags)
        {
            Tags = tags;
        }

        /// <summary>   Gets or sets the tags. </summary>
        /// <value> The tags. </value>
        public IEnumerable<XTag> Tags
        {
            get => GetAll<XTag>();
            set => Set(value);
        }

        /// <summary>
        /// Returns the raw text of each tag, operators included.
        /// </summary>
        public IEnumerable<string> RawTags => Tags.Select(x => x.Tag);

        public void Add(XTag value)
        {
            if (value == null)
            {
                return;
            }

            // Appending after the last tag keeps document order; an empty collection has no
            // anchor, so the sequence is replaced instead.
            var lastTag = Tags.LastOrDefault();

            if (lastTag != null)
            {
                // The element is inserted as given, so a tag already attached elsewhere may be
                // copied by LINQ to XML rather than moved.
                lastTag.Element.AddAfterSelf(value.Element);
            }
            else
            {
                Tags = new[] { value };
            }
        }

        public void Add(string value)
        {
            // A null string is ignored silently, but any other string, even an invalid one, is
            // added unparsed.
            if (value == null)
            {
                return;
            }

            var lastTag = Tags.LastOrDefault();

            if (lastTag != null)
            {
                lastTag.Element.AddAfterSelf(new XTag
                {
                    Tag = value
                });
            }
            else
            {
                Tags = new[]
                {
                    new XTag
                    {
                        Tag = value
                    }
                };
            }
        }

        /// <summary>   Validates the argument described by context. </summary>
        /// <exception cref="ArgumentException" />
        /// <exception cref="ArgumentNullException" />
        /// <param name="context">  The context. </param>
        public override void ArgumentValidate(string context)
        {
        }

        /// <summary>   Query if this set of tags is containing the given tag. </summary>
        /// <param name="tag">  The tag. </param>
        /// <returns>   True if containing, false if not. </returns>
        public bool Contains([NotNull] XTag tag)
        {
            // Contains reads the namespace, name and value of the argument, so an invalid tag
            // throws here.
            return (Tags ?? Empty).Any(x => x.IsMatch(tag.Namespace, tag.Name, tag.Value));
        }

        /// <summary>   Gets the tags matching the namespace and name. </summary>
        /// <param name="ns">   The namespace. </param>
        /// <param name="name"> The name. </param>
        /// <returns>   The matching tags. </returns>
        public IEnumerable<XTag> Matching(string ns, string name)
        {
            // Filtering is lazy; every enumeration reparses each tag.
            return (Tags ?? Empty).Where(x => x.IsMatch(ns, name));
        }

        /// <summary>   Gets the tags matching the namespace. </summary>
        /// <param name="ns">   The namespace. </param>
        /// <returns>   The matching tags. </returns>
        public IEnumerable<XTag> Matching(string ns)
        {
            return (Tags ?? Empty).Where(x => x.IsMatch(ns));
        }

        public XTagsMatch ToMatch()
        {
            // The tags are assigned to a new fragment rather than shared with this one.
            return new XTagsMatch
            {
                Tags = Tags
            };
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<XTag> GetEnumerator()
        {
            return Tags.GetEnumerator();
        }
    }
}
