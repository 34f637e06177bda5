/*
 * Shared base for message and iq stanzas that maps the to, from, id, type and xml:lang attributes
 * and three timestamp attributes onto properties over the element. Two values are kept as element
 * annotations rather than attributes: whether the stanza came from a connected account, and the
 * culture of the stream it arrived on. Annotations are not written out with the XML. The language
 * properties combine the stanza's xml:lang with that stream culture into an ordered fallback list,
 * using English when neither is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
    public abstract class XStanzaCommon<T> : XFragment<T>
      where T : XStanzaCommon<T>, new()
    {
        /// <summary>
        /// These names carry no namespace, so they match plain unprefixed attributes.
        /// </summary>
        private static readonly XName FromName = "from";
        private static readonly XName IdName = "id";
        private static readonly XName ToName = "to";
        private static readonly XName TypeName = "type";

        private static readonly XName QueuedAtName = "queued-at";
        private static readonly XName WroteAtName = "wrote-at";
        private static readonly XName ReadAtName = "read-at";

        public abstract XStanzaError Error { get; set; }

        public XId From
        {
            get => GetCached(FromName, x => (XId)x);
            set => Set(FromName, value);
        }

        public XAccountResourceId FromAccount
          => From as XAccountResourceId;

        public XServerId FromServer
          => From as XServerId;

        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        /// Both conditions must hold. A type of "error" without an error child does not count, and
        /// neither does an error child on a stanza of another type.
        /// </summary>
        public bool IsError
          => Type == "error" &&
            Error != null;

        public bool IsFromConnectedAccount
        {
            get => Element.Annotation<IsFromConnectedAccountAnnotation>() != null;
            // Adds or removes only when the value changes, so repeated true assignments never
            // stack a second annotation.
            set
            {
                if (!value && IsFromConnectedAccount)
                    Element.RemoveAnnotations<IsFromConnectedAccountAnnotation>();
                else if (value && !IsFromConnectedAccount)
                    Element.AddAnnotation(IsFromConnectedAccountAnnotation.Instance);
            }
        }

        public string Language
        {
            get => Get<string>(XNames.XmlLang);
            set => Set(XNames.XmlLang, value);
        }

        public CultureInfo LanguageCulture
        {
            // An empty xml:lang, or one .NET does not recognise, falls back to English instead of
            // throwing.
            get
            {
                try
                {
                    if (!String.IsNullOrEmpty(Language))
                        return CultureInfo.GetCultureInfo(Language);
                }
                catch (CultureNotFoundException)
                {
                }

                return CultureInfo.GetCultureInfo("en");
            }
        }

        public IEnumerable<CultureInfo> LanguageCultures
        {
            // Example: xml:lang "de-AT" on an "en-US" stream yields de-AT, de, en-US, en. If the
            // stream culture is de-AT or de, enumeration stops after de-AT, de, so no culture is
            // repeated.
            get
            {
                var languageCulture = LanguageCulture;
                var streamLanguageCulture = StreamLanguageCulture;

                yield return languageCulture;

                if (!languageCulture.IsNeutralCulture)
                    yield return languageCulture.Parent;

                if (streamLanguageCulture.Equals(languageCulture) ||
                  streamLanguageCulture.Equals(languageCulture.Parent))
                    yield break;

                yield return streamLanguageCulture;

                if (!streamLanguageCulture.IsNeutralCulture &&
                  !streamLanguageCulture.Parent.Equals(languageCulture) &&
                  !streamLanguageCulture.Parent.Equals(languageCulture.Parent))
                    yield return streamLanguageCulture.Parent;
            }
        }

        public IEnumerable<string> Languages
          => LanguageCultures.Select(x => x.Name);

        public string StreamLanguage
          => StreamLanguageCulture.Name;

        public CultureInfo StreamLanguageCulture
        {
            get
            {
                var annotation = Element.Annotation<StreamCultureAnnotation>();
                if (annotation != null)
                    return annotation.Culture;

                return CultureInfo.GetCultureInfo("en");
            }
            // Clears first so that at most one culture annotation remains. Null leaves none, and
            // the getter then reports English.
            set
            {
                Element.RemoveAnnotations<StreamCultureAnnotation>();

                if (value != null)
                    Element.AddAnnotation(new StreamCultureAnnotation(value));
            }
        }

        public XId To
        {
            get => GetCached(ToName, x => (XId)x);
            set => Set(ToName, value);
        }

        /// <summary>
        /// Null when To is not an account id; unlike FromAccount, this casts to the plain account
        /// form rather than the resource form.
        /// </summary>
        public XAccountId ToAccount
          => To as XAccountId;

        public XServerId ToServer
          => To as XServerId;

        public virtual string Type
        {
            get => Get<string>(TypeName);
            set => Set(TypeName, value);
        }

        public DateTimeOffset? QueuedAt
        {
            get => Get<DateTimeOffset?>(QueuedAtName);
            set => Set(QueuedAtName, value);
        }

        public DateTimeOffset? WroteAt
        {
            get => Get<DateTimeOffset?>(WroteAtName);
            set => Set(WroteAtName, value);
        }

        public DateTimeOffset? ReadAt
        {
            get => Get<DateTimeOffset?>(ReadAtName);
            set => Set(ReadAtName, value);
        }
    }
}
