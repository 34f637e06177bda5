/*
 * Models one tip notification rule as a "notification-rule" element in the tips namespace. Its id,
 * category, delay, template, leave-open flag and note values are read and written by key.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public class XSafeZoneTipNotificationRule : XFragment<XSafeZoneTipNotificationRule>
    {
        public static explicit operator XSafeZoneTipNotificationRule(XElement value)
        {
            return Cast(value);
        }

        public static readonly XName XName = XSafeZoneTipNames.Namespace.GetName("notification-rule");

        /// <summary>
        /// These keys have no namespace, unlike XName, so they are bare local names.
        /// </summary>
        private static readonly XName IdName = "id";
        private static readonly XName CategoryIdName = "category";
        private static readonly XName DelayName = "delay";
        private static readonly XName TemplateIdName = "template";
        private static readonly XName LeaveOpenName = "leave-open";
        private static readonly XName NoteName = "note";

        public XStringId Id { get => Get<XStringId>(IdName); set => Set(IdName, value); }
        public XStringId CategoryId { get => Get<XStringId>(CategoryIdName); set => Set(CategoryIdName, value); }
        /// <summary>
        /// Nullable types let Delay and LeaveOpen be set to null, separate from a zero delay or a
        /// false flag.
        /// </summary>
        public TimeSpan? Delay { get => Get<TimeSpan?>(DelayName); set => Set(DelayName, value); }
        public XStringId TemplateId { get => Get<XStringId>(TemplateIdName); set => Set(TemplateIdName, value); }
        public bool? LeaveOpen { get => Get<bool?>(LeaveOpenName); set => Set(LeaveOpenName, value); }
        public string Note { get => Get<string>(NoteName); set => Set(NoteName, value); }
    }
}
