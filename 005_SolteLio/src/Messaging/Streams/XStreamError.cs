/*
 * Models a stream-level error element holding up to three children: a defined condition from the
 * error namespace, an optional text element and an application condition from another namespace.
 * The properties read and write those children, and their setters use the same name patterns that
 * ElementOrder lists for serialization. ConditionEquals compares conditions by element name only.
 * WithDescription and WithText return a new error and leave this one unchanged.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Streams {
    public class XStreamError : XFragment<XStreamError> {
        /// <summary>
        /// Name order for serialization purposes.
        /// </summary>
        [UsedImplicitly]
        static readonly XName[] ElementOrder = {
            XStreamNames.ErrorNamespace.Any(),
            XStreamErrorText.XName,
            XStreamNames.ErrorNamespace.Other()
        };

        /// <summary>
        /// Name of the element describing the stream error.
        /// </summary>
        public static readonly XName XName = XStreamNames.Namespace.GetName("error");

        #region Operators

        public static explicit operator XStreamError(XElement value) {
            return Cast(value);
        }

        #endregion
        #region Properties

        /// <summary>
        /// The application-specific condition, an element with an XML namespace other than "urn:ietf:params:xml:ns:xmpp-streams".
        /// </summary>
        public XElement ApplicationCondition {
            get { return GetOther(XStreamNames.ErrorNamespace); }
            set { Set(XStreamNames.ErrorNamespace.Other(), value); }
        }

        /// <summary>
        /// The defined condition element, qualified by the "urn:ietf:params:xml:ns:xmpp-streams" namespace.
        /// </summary>
        public XElement DefinedCondition {
            get { return GetFirst(XStreamNames.ErrorNamespace, Array.Empty<XNamespace>()); }
            set { Set(XStreamNames.ErrorNamespace.Any(), value); }
        }

        /// <summary>
        /// The <code>&lt;text/&gt;</code> element, which specifies a textual description of the error that conveys additional information that might be useful.
        /// </summary>
        public XStreamErrorText Text {
            get { return Get<XStreamErrorText>(); }
            set { Set(value); }
        }
        #endregion

        #region Methods

        public bool ConditionEquals(XStreamError other) {
            return ConditionEquals(other, XErrorConditionMatchOptions.None);
        }

        public bool ConditionEquals(XStreamError other, XErrorConditionMatchOptions options) {
            // A null other never matches, even when AllowPartialMatch is set.
            if (other == null) {
                return false;
            }
            // The same instance matches itself without reading any child elements.
            if (ReferenceEquals(this, other)) {
                return true;
            }
            return ConditionEquals(other.DefinedCondition, other.ApplicationCondition, options);
        }

        public bool ConditionEquals(XElement definedCondition, XElement appliationCondition) {
            return ConditionEquals(definedCondition, appliationCondition, XErrorConditionMatchOptions.None);
        }

        /// <summary>
        /// Only element names are compared, so attributes and content inside the conditions are
        /// ignored. Two nulls or the same reference count as a match. For the application
        /// condition, a missing element on only one side returns the AllowPartialMatch flag at
        /// once. For example, if this has defined X and application A and the arguments are X and
        /// null, the result is false with None and true with AllowPartialMatch.
        /// </summary>
        public bool ConditionEquals(XElement definedCondition, XElement appliationCondition, XErrorConditionMatchOptions options) {
            var definedCondition1 = DefinedCondition;
            var definedCondition2 = definedCondition;

            if (!ReferenceEquals(definedCondition1, definedCondition2)) {
                // A defined condition present on only one side is a mismatch, whatever the
                // options.
                if (definedCondition1 == null || definedCondition2 == null) {
                    return false;
                }
                if (definedCondition1.Name != definedCondition2.Name) {
                    return false;
                }
            }

            var applicationCondition1 = ApplicationCondition;
            var applicationCondition2 = appliationCondition;

            if (!ReferenceEquals(applicationCondition1, applicationCondition2)) {
                if (applicationCondition1 == null || applicationCondition2 == null) {
                    // This is symmetric: it applies whether this error or the compared one lacks
                    // the application condition.
                    return options.HasFlag(XErrorConditionMatchOptions.AllowPartialMatch);
                }
                if (applicationCondition1.Name != applicationCondition2.Name) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies both conditions into a fresh error. A null or empty description leaves Text unset
        /// rather than creating an empty text element.
        /// </summary>
        public XStreamError WithDescription(string description) {
            var error = new XStreamError {
                DefinedCondition = DefinedCondition,
                Text = String.IsNullOrEmpty(description) ? null : new XStreamErrorText {Description = description},
                ApplicationCondition = ApplicationCondition
            };
            return error;
        }

        /// <summary>
        /// Same as WithDescription but takes a ready text element, so its language attribute can be
        /// kept. A null argument yields an error without text.
        /// </summary>
        public XStreamError WithText(XStreamErrorText text) {
            var error = new XStreamError {
                DefinedCondition = DefinedCondition,
                Text = text,
                ApplicationCondition = ApplicationCondition
            };
            return error;
        }
        #endregion
    }
}
