/*
 * Checks a result-set-management set sent in a request. A null set passes through as null. First,
 * Last and Count must be absent, Index may only be absent or 0, and Max must be present and
 * nonzero. After and Before exclude each other and any Index. The expression overload rewrites
 * failures to carry the member path, and the string overload lets them pass through unchanged.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Validation;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.ResultSetManagement.Protocol
{
    public static class XStanzaValidatorExtensions
    {
        public static XRsmSet IsValidRequest(this XStanzaValidator validator, XRsmSet value, [NotNull] XStanzaError error, [NotNull] Expression<Func<XRsmSet>> pathExpression)
        {
            try
            {
                // An absent set is not an error, so callers must handle a null result.
                if (value == null)
                    return null;

                // First, Last and Count are only meaningful in responses, so a request carrying
                // any of them fails.
                XValidate.Stanza.IsNull(value.First, error, () => value.First);
                XValidate.Stanza.IsNull(value.Last, error, () => value.Last);
                XValidate.Stanza.IsNull(() => value.Count, error, () => value.Count);
                // Max passes this check when absent but not when 0, and each branch below then
                // requires Max to be present.
                XValidate.Stanza.IsValid(() => value.Index, x => (x == null || x == 0), error, () => value.Index);
                XValidate.Stanza.IsValid(() => value.Max, x => x != 0, error, () => value.Max);

                // When After is given, Before and Index must be absent; the Before branch mirrors
                // this, and with neither cursor Index is allowed.
                if (value.After != null)
                {
                    XValidate.Stanza.IsNull(value.Before, error, () => value.Before);
                    XValidate.Stanza.IsNull(() => value.Index, error, () => value.Index);
                    XValidate.Stanza.IsNotNull(() => value.Max, error, () => value.Max);
                }
                else if (value.Before != null)
                {
                    XValidate.Stanza.IsNull(value.After, error, () => value.After);
                    XValidate.Stanza.IsNull(() => value.Index, error, () => value.Index);
                    XValidate.Stanza.IsNotNull(() => value.Max, error, () => value.Max);
                }
                else
                {
                    XValidate.Stanza.IsNull(value.After, error, () => value.After);
                    XValidate.Stanza.IsNull(value.Before, error, () => value.Before);
                    XValidate.Stanza.IsNotNull(() => value.Max, error, () => value.Max);
                    XValidate.Stanza.IsValid(() => value.Index, error, () => value.Index);
                }

                return value;
            }
            catch (XStanzaErrorException v)
            {
                // Splits the caught description around its colon into a leading part and the
                // message text.
                var parts = v.StanzaError.Description?.Before(":", StringComparison.Ordinal);
                var what  = v.StanzaError.Description?.After(": ", StringComparison.Ordinal);
                var where = XFragment.GetPath(pathExpression);

                // With neither a leading part nor a path, only the message is attached to the
                // caller's error.
                if (string.IsNullOrEmpty(parts) && string.IsNullOrEmpty(where))
                    throw new XStanzaErrorException(error.WithDescription(what));

                // Otherwise the path is prefixed directly to the leading part, formatted with the
                // invariant culture, and attached with the message to the caller's error rather
                // than the caught one.
                var path = error.WithDescription(Culture.Invariant($"{where ?? string.Empty}{parts ?? string.Empty}"), what);

                throw new XStanzaErrorException(path);
            }
        }

        /// <summary>
        /// Runs the same checks without catching, so failures surface with the descriptions the
        /// individual validators produce.
        /// </summary>
        public static XRsmSet IsValidRequest(this XStanzaValidator validator, XRsmSet value, [NotNull] XStanzaError error, [NotEmpty] string path)
        {
            if (value == null)
                return null;

            XValidate.Stanza.IsNull(value.First, error, () => value.First);
            XValidate.Stanza.IsNull(value.Last, error, () => value.Last);
            XValidate.Stanza.IsNull(() => value.Count, error, () => value.Count);
            XValidate.Stanza.IsValid(() => value.Index, x => (x == null || x == 0), error, () => value.Index);
            XValidate.Stanza.IsValid(() => value.Max, x => x != 0, error, () => value.Max);

            if (value.After != null)
            {
                XValidate.Stanza.IsNull(value.Before, error, () => value.Before);
                XValidate.Stanza.IsNull(() => value.Index, error, () => value.Index);
                XValidate.Stanza.IsNotNull(() => value.Max, error, () => value.Max);
            }
            else if (value.Before != null)
            {
                XValidate.Stanza.IsNull(value.After, error, () => value.After);
                XValidate.Stanza.IsNull(() => value.Index, error, () => value.Index);
                XValidate.Stanza.IsNotNull(() => value.Max, error, () => value.Max);
            }
            else
            {
                XValidate.Stanza.IsNull(value.After, error, () => value.After);
                XValidate.Stanza.IsNull(value.Before, error, () => value.Before);
                XValidate.Stanza.IsNotNull(() => value.Max, error, () => value.Max);
                XValidate.Stanza.IsValid(() => value.Index, error, () => value.Index);
            }

            return value;
        }
    }
}
