namespace SolteLio.Messaging.Modules.Tags.Protocol
{
    using System;
    using System.Xml.Linq;

    using SolteLio.Messaging.Modules.Tags.Domain;

    /// <summary>   A machine tag. </summary>
    /// <remarks>
    ///     The supported subset of <a href="https://en.wikipedia.org/wiki/Tag_(metadata)#Machine_tags">
    ///         machine
    ///         tags
    ///     </a>
    ///     .
    /// </remarks>
    public class XTag : XFragment<XTag>
    {
        /// <summary>
        /// Every accessor below reparses the element text on each call, so an invalid tag throws
        /// only when a parsed part is read.
        /// </summary>
        public new static readonly XName XName = XTagNames.Namespace.GetName("tag");

        /// <summary>   The not tag value [!a.b=false]. </summary>
        public const string FalseValue = "false";

        /// <summary>   The not tag operator [!a.b]. </summary>
        public const char NotOperator = '!';

        /// <summary>   The null grouping operator [a.b.]. </summary>
        public const char NullOperator = '\0';

        /// <summary>   The required tag operator [*a.b]. </summary>
        public const char RequiredOperator = '*';

        /// <summary>   The required tag value [a.b=true]. </summary>
        public const string TrueValue = "true";

        /// <summary>   The wildcard value (an empty value matches any value). </summary>
        public static readonly string WildcardValue = string.Empty;

        public static explicit operator XTag(XElement value)
        {
            return Cast(value);
        }

        public static explicit operator string(XTag value)
        {
            // A null tag converts to a null string instead of throwing.
            return value?.Tag;
        }

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTag class. </summary>
        public XTag()
        {
        }

        /// <summary>   Initializes a new instance of the SolteLio.Messaging.Modules.Tags.Protocol.XTag class. </summary>
        /// <param name="tag">  The tag. </param>
        // ReSharper disable once SuggestBaseTypeForParameter
        public XTag(string tag)
        {
            // Assigning null removes the text content, while an empty string keeps an empty
            // element.
            Tag = tag;
        }

        /// <summary>   Gets the full name, [Namespace:Name]. </summary>
        public string FullName
        {
            get
            {
                // FullName drops the operator and the value, so "*a:b=c" gives "a:b".
                return TagParser.TryParseInto(Element.Value, out _, out var ns, out var name, out _)
                    ? ns + ":" + name
                    : throw new InvalidOperationException("Tag is not a valid machine tag");
            }
        }

        /// <summary>   Gets a value indicating whether this tag is logical NOT. </summary>
        public bool IsNot => Operator == NotOperator;

        /// <summary>   Gets a value indicating whether this tag is required. </summary>
        public bool IsRequired => Operator == RequiredOperator;

        /// <summary>   Gets the name. </summary>
        /// <value> The name. </value>
        public string Name
        {
            get
            {
                return TagParser.TryParseInto(Element.Value, out _, out _, out var name, out _)
                    ? name : throw new InvalidOperationException("Tag is not a valid machine tag");
            }
        }

        public string Namespace
        {
            get
            {
                return TagParser.TryParseInto(Element.Value, out _, out var ns, out _, out _)
                    ? ns : throw new InvalidOperationException("Tag is not a valid machine tag");
            }
        }

        /// <summary>   Gets the operator. </summary>
        public char Operator
        {
            get
            {
                // A tag without a leading operator reports the null operator '\0'.
                return TagParser.TryParseInto(Element.Value, out var op, out _, out _, out _)
                    ? op : throw new InvalidOperationException("Tag is not a valid machine tag");
            }
        }

        /// <summary>   Gets or sets the tag string. </summary>
        /// <returns>   A string. </returns>
        public string Tag
        {
            get => Element.Value;
            set
            {
                if (value == null)
                {
                    Element.RemoveNodes();
                }
                else
                {
                    Element.Value = value;
                }
            }
        }

        /// <summary>   Gets the value. </summary>
        public string Value
        {
            get
            {
                return TagParser.TryParseInto(Element.Value, out _, out _, out _, out var value)
                    ? value : throw new InvalidOperationException("Tag is not a valid machine tag");
            }
        }

        /// <summary>   Convenience function to change the operator to the null operator. </summary>
        /// <returns>   XTag. </returns>
        public XTag AsNoOp()
        {
            // An empty tag has no operator position to inspect, so it is rejected before indexing.
            if (Tag.Length < 1)
            {
                throw new InvalidOperationException();
            }

            // The text never begins with '\0' after parsing, so in practice this returns a new tag
            // with the operator stripped; "!a:b=c" becomes "a:b=c".
            if (Tag[0] == NullOperator)
            {
                return this;
            }

            // Only '*' and '!' count as operators; any other first character stays as part of the
            // namespace.
            if (TagParser.IsValidOperator(Tag[0]))
            {
                return new XTag(Tag.Substring(1));
            }

            return new XTag(Tag);
        }

        /// <summary>   Convenience function to change the operator to the logical NOT operator. </summary>
        /// <returns>   XTag. </returns>
        public XTag AsNot()
        {
            if (Tag.Length < 1)
            {
                throw new InvalidOperationException();
            }

            if (Tag[0] == NotOperator)
            {
                return this;
            }

            if (TagParser.IsValidOperator(Tag[0]))
            {
                // Replaces an existing '*' with '!', for example "*a:b=c" becomes "!a:b=c".
                return new XTag("!" + Tag.Substring(1));
            }

            // No operator present, so one is prefixed: "a:b=c" becomes "!a:b=c".
            return new XTag("!" + Tag);
        }

        /// <summary>   Convenience function to change the operator to the required operator. </summary>
        /// <returns>   XTag. </returns>
        public XTag AsRequired()
        {
            if (Tag.Length < 1)
            {
                throw new InvalidOperationException();
            }

            if (Tag[0] == RequiredOperator)
            {
                return this;
            }

            if (TagParser.IsValidOperator(Tag[0]))
            {
                // Replaces an existing '!' with '*', for example "!a:b=c" becomes "*a:b=c".
                return new XTag("*" + Tag.Substring(1));
            }

            return new XTag("*" + Tag);
        }

        /// <summary>   Convenience function to change the value of the tag to a wildcard. </summary>
        /// <returns>   XTag. </returns>
        public XTag AsWildcard()
        {
            // Unlike the operator helpers, this needs a fully valid tag; the value is cleared
            // while the operator is kept, so "*a:b=c" becomes "*a:b=".
            if (!MachineTag.TryParse(Tag, out var tag))
            {
                throw new InvalidOperationException();
            }

            return new XTag(tag.AsWildcard().Tag);
        }

        /// <summary>   Query if this tag is matching a provided ns:name=value tag. </summary>
        /// <param name="ns">       The namespace. </param>
        /// <param name="name">     The name. </param>
        /// <param name="value">    The value. </param>
        /// <returns>   True if the namespace, name, and value match. </returns>
        public bool IsMatch(string ns, string name, string value)
        {
            // A tag that does not parse never matches anything instead of throwing.
            if (!TagParser.TryParseInto(Element.Value, out _, out var ns1, out var name1, out var value1))
            {
                return false;
            }

            // All three parts compare case-insensitively here, values included, unlike
            // MachineTag.IsMatch, which compares values ordinally and treats an empty value as a
            // wildcard.
            return TagComparer.Instance.Equals(ns, ns1) && TagComparer.Instance.Equals(name, name1)
                                                        && TagComparer.Instance.Equals(value, value1);
        }

        /// <summary>   Query if this tag is matching a provided ns:name tag. </summary>
        /// <param name="ns">       The namespace of the tag. </param>
        /// <param name="name">     The name of the tag. </param>
        /// <returns>   True if the namespace and name match. </returns>
        public bool IsMatch(string ns, string name)
        {
            if (!TagParser.TryParseInto(Element.Value, out _, out var ns1, out var name1, out _))
            {
                return false;
            }

            // The value is ignored, so "a:b=x" matches ns "a" and name "b".
            return TagComparer.Instance.Equals(ns, ns1) && TagComparer.Instance.Equals(name, name1);
        }

        /// <summary>   Query if this tag is matching a provided ns tag. </summary>
        /// <param name="ns">       The namespace of the tag. </param>
        /// <returns>   True if the namespace matches. </returns>
        public bool IsMatch(string ns)
        {
            if (!TagParser.TryParseInto(Element.Value, out _, out var ns1, out _, out _))
            {
                return false;
            }

            return TagComparer.Instance.Equals(ns, ns1);
        }
    }
}
