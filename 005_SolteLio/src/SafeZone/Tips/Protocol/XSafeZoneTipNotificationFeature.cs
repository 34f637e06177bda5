/*
 * Exposes tip notification rules held as child elements of a SafeZone feature element. Callers can
 * read, replace or append rules and enumerate them directly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public class XSafeZoneTipNotificationFeature : XSafeZoneFeature<XSafeZoneTipNotificationFeature>, IEnumerable<XSafeZoneTipNotificationRule>
    {
        public static explicit operator XSafeZoneTipNotificationFeature(XElement value)
        {
            return Cast(value);
        }

        public static explicit operator XSafeZoneTipNotificationFeature(XSafeZoneFeature value)
        {
            // Goes through the XElement conversion, so both operators share Cast.
            return Cast((XElement) value);
        }

        #region Properties

        /// <summary>
        /// Each read queries the children again, so enumeration reflects rules added after an
        /// earlier read.
        /// </summary>
        public IEnumerable<XSafeZoneTipNotificationRule> Rules { get => GetAll<XSafeZoneTipNotificationRule>(); set => Set(value); }

        #endregion

        #region Methods

        /// <summary>
        /// Together with IEnumerable, this Add lets collection initializers such as new
        /// XSafeZoneTipNotificationFeature { rule1, rule2 } compile.
        /// </summary>
        public void Add(XSafeZoneTipNotificationRule value)
        {
            if (value == null) return;

            var last = Rules.LastOrDefault();
            if (last != null)
            {
                // Inserting right after the last rule keeps the rules together and in order, while
                // the first rule goes through the Rules setter instead.
                last.Element.AddAfterSelf((XElement) value);
            }
            else
            {
                Rules = new[] {value};
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<XSafeZoneTipNotificationRule> GetEnumerator()
        {
            return Rules.GetEnumerator();
        }

        #endregion
    }
}
