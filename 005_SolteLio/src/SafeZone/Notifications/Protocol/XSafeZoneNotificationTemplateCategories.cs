/*
 * Typed collection element named template-categories that holds the template categories for one
 * safezone and can be enumerated directly. Categories reads all category children through GetAll,
 * and Add appends new ones after the current last child.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public class XSafeZoneNotificationTemplateCategories : XFragment<XSafeZoneNotificationTemplateCategories>,
                                                           IEnumerable<XSafeZoneNotificationTemplateCategory>
    {
        public static explicit operator XSafeZoneNotificationTemplateCategories(XElement value)
        {
            return Cast(value);
        }

        #region Names

        private static readonly XName SafeZoneIdName = @"safezone";

        #endregion

        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName(@"template-categories");

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        public IEnumerable<XSafeZoneNotificationTemplateCategory> Categories
        {
            get { return GetAll<XSafeZoneNotificationTemplateCategory>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Null is ignored. With existing categories, the new element is inserted right after the
        /// last one, which keeps their order; with none, the Categories setter writes a one-item
        /// list.
        /// </summary>
        public void Add(XSafeZoneNotificationTemplateCategory value)
        {
            if (value == null)
                return;

            var last = Categories.LastOrDefault();
            if (last != null)
                last.Element.AddAfterSelf((XElement) value);
            else
                Categories = new[] { value };
        }

        #region Implementation of IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Each enumeration reads Categories afresh, so it reflects elements added since the last
        /// one.
        /// </summary>
        public IEnumerator<XSafeZoneNotificationTemplateCategory> GetEnumerator()
        {
            return Categories.GetEnumerator();
        }

        #endregion
    }
}
