/*
 * Extension methods on ArgumentValidator that check an XStanza or XElement argument and return it
 * unchanged, so each check can sit inline in an expression. The XElement overloads first run
 * IsStanzaName, which checks for null itself, and only then cast to XStanza to test IsMessage or
 * IsQuery. Every failed check throws ArgumentException.
 */
using System;
using System.Xml.Linq;
using SolteLio.Validation;

namespace SolteLio.Messaging.Stanzas
{
    public static class ParameterValidatorExtensions
    {
        public static XStanza IsMessage(this ArgumentValidator validator, string name, [ValidatedNotNull] XStanza value)
        {
            Validate.Argument.IsNotNull(name, value);

            if (!value.IsMessage)
                throw new ArgumentException($"{name} must be a Message.", name);

            return value;
        }

        public static XElement IsMessage(this ArgumentValidator validator, string name, [ValidatedNotNull] XElement value)
        {
            // The name check runs before the cast, so an element that is neither a message nor a
            // query fails here with the stanza-name message instead of reaching the cast.
            Validate.Argument.IsStanzaName(name, value);

            if (!((XStanza)value).IsMessage)
                throw new ArgumentException($"{name} must be a Message.", name);

            return value;
        }

        public static XStanza IsQuery(this ArgumentValidator validator, string name, [ValidatedNotNull] XStanza value)
        {
            Validate.Argument.IsNotNull(name, value);

            if (!value.IsQuery)
                throw new ArgumentException($"{name} must be a Query.", name);

            return value;
        }

        public static XElement IsQuery(this ArgumentValidator validator, string name, [ValidatedNotNull] XElement value)
        {
            // As in IsMessage, the name check guards the cast that follows.
            Validate.Argument.IsStanzaName(name, value);

            if (!((XStanza)value).IsQuery)
                throw new ArgumentException($"{name} must be a Query.", name);

            return value;
        }

        /// <summary>
        /// Accepts only element names that XStanzaNames.IsStanzaName recognises. The error text
        /// lists the XMessage and XQuery names as the allowed choices.
        /// </summary>
        internal static XElement IsStanzaName(this ArgumentValidator validator, string name, [ValidatedNotNull] XElement value)
        {
            Validate.Argument.IsNotNull(name, value);

            if (!XStanzaNames.IsStanzaName(value.Name))
                throw new ArgumentException($"XElement '{name}' must be one of '{XMessage.XName}' or '{XQuery.XName}'.");

            return value;
        }

        /// <summary>
        /// Same check for a bare XName, for callers that have the name but no element.
        /// </summary>
        internal static XName IsStanzaName(this ArgumentValidator validator, string name, [ValidatedNotNull] XName value)
        {
            Validate.Argument.IsNotNull(name, value);

            if (!XStanzaNames.IsStanzaName(value))
                throw new ArgumentException($"XElement '{name}' must be one of '{XMessage.XName}' or '{XQuery.XName}'.");

            return value;
        }

        /// <summary>
        /// Checks only the namespace part of the element's name, so any local name inside the
        /// stanza namespace passes.
        /// </summary>
        internal static XElement IsStanzaNamespace(this ArgumentValidator validator, string name, [ValidatedNotNull] XElement value)
        {
            Validate.Argument.IsNotNull(name, value);

            if (!XStanzaNames.IsStanzaNamespace(value.Name.Namespace))
                throw new ArgumentException($"XElement '{name}' must have XML namespace '{XStanzaNames.Namespace}'.");

            return value;
        }
    }
}
