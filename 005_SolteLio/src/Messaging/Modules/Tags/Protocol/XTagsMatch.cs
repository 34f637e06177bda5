namespace SolteLio.Messaging.Modules.Tags.Protocol
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Same shape as XTags but serialised as a "match" element, used as a filter.
    /// </summary>
    public class XTagsMatch : XFragment<XTagsMatch>, IEnumerable<XTag>
    {
        public new static readonly XName XName = XTagNames.Namespace.GetName("match");

        /// <summary>
        /// The shared empty instance is sealed so callers cannot add to it.
        /// </summary>
        private static readonly Lazy<XTagsMatch> LazyEmpty = new Lazy<XTagsMatch>(() => new XTagsMatch().AsSealed());

        public static explicit operator XTagsMatch(XElement value)
        {
            return Cast(value);
        }

        public static XTagsMatch Empty => LazyEmpty.Value;

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTagsMatch class. </summary>
        public XTagsMatch()
        {
        }

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTagsMatch class. </summary>
        /// <param name="tags"> The tags. </param>
        // ReSharper disable once SuggestBaseTypeForParameter
        public XTagsMatch(IEnumerable<XTag> tags)
        {
            Tags = tags;
        }

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTagsMatch class. </summary>
        /// <param name="tags"> The tags. </param>
        // ReSharper disable once ParameterTypeCanBeEnumerable.Local
        public XTagsMatch(params XTag[] tags)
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
        public IEnumerable<string> RawTags => Tags.Select(x => x.Tag);

        public void Add(XTag value)
        {
            if (value == null)
            {
                return;
            }

            // Appending after the last tag keeps document order; with no tags, the sequence is
            // replaced.
            var lastTag = Tags.LastOrDefault();

            if (lastTag != null)
            {
                lastTag.Element.AddAfterSelf(value.Element);
            }
            else
            {
                Tags = new[] { value };
            }
        }

        /// <summary>   Validates the argument described by context. </summary>
        /// <exception cref="ArgumentException" />
        /// <exception cref="ArgumentNullException" />
        /// <param name="context">  The context. </param>
        public override void ArgumentValidate(string context)
        {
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
