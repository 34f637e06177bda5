/*
 * Wraps an api-tokens element that holds a safezone id attribute and a list of token child
 * elements. Enumerating the wrapper yields those tokens, read again from the element on each pass.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol.Token;

namespace SolteLio.SafeZone.Core.Protocol
{
    [PublicAPI]
    public partial class XSafeZoneApiTokens : XFragment<XSafeZoneApiTokens>, IEnumerable<XSafeZoneApiToken>
    {
        private static readonly XName SafeZoneIdName = "safezone";
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("api-tokens");

        public static explicit operator XSafeZoneApiTokens([CanBeNull] XElement value) => Cast(value);

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public IEnumerable<XSafeZoneApiToken> Tokens
        {
            get => GetAll<XSafeZoneApiToken>();
            set => Set(value);
        }

        /// <summary>
        /// Ignores null. Otherwise inserts the new token right after the last existing token
        /// element, leaving earlier tokens in place. Only when there are no tokens does it replace
        /// the whole token collection with this one.
        /// </summary>
        public void Add(XSafeZoneApiToken value)
        {
            if (value == null) return;
            var last = Tokens.LastOrDefault();
            if (last != null)
            {
                last.Element.AddAfterSelf((XElement) value);
            }
            else
            {
                Tokens = new[] {value};
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public IEnumerator<XSafeZoneApiToken> GetEnumerator() => Tokens.GetEnumerator();
    }
}
