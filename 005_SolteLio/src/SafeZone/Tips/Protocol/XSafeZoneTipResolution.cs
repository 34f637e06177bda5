/*
 * Records how a tip was resolved: the SafeZone, raiser and tip it concerns, its state, a timestamp
 * and an optional note. Note is a namespaced child element ordered by ElementOrder, while the
 * other values use unqualified keys. ArgumentValidate checks the required values.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public class XSafeZoneTipResolution : XFragment<XSafeZoneTipResolution>
    {
        public static explicit operator XSafeZoneTipResolution(XElement value)
        {
            return Cast(value);
        }

        public static readonly XName NoteName = XSafeZoneTipNames.Namespace.GetName("note");

        [UsedImplicitly]
        static readonly XName[] ElementOrder = { NoteName };

        static readonly XName RaiserIdName = "raiser";
        static readonly XName SafeZoneIdName = "safezone";
        static readonly XName StatusName = "status";
        static readonly XName TimestampName = "timestamp";
        static readonly XName TipIdName = "tip";
        public static readonly XName XName = XSafeZoneTipNames.Namespace.GetName("resolution");

        public XServerId SafeZoneId { get => Get<XServerId>(SafeZoneIdName); set => Set(SafeZoneIdName, value); }

        public XAccountId RaiserId { get => Get<XAccountId>(RaiserIdName); set => Set(RaiserIdName, value); }

        public XStringId TipId { get => Get<XStringId>(TipIdName); set => Set(TipIdName, value); }

        /// <summary>
        /// State is stored under the key "status", so the property name and the stored name differ.
        /// </summary>
        public string State { get => Get<string>(StatusName); set => Set(StatusName, value); }

        /// <summary>
        /// Uses GetElem and SetElem with the namespaced NoteName, unlike the Get and Set keys
        /// around it.
        /// </summary>
        public string Note { get => GetElem<string>(NoteName); set => SetElem(NoteName, value); }

        public DateTimeOffset? Timestamp { get => Get<DateTimeOffset?>(TimestampName); set => Set(TimestampName, value); }

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(RaiserId), RaiserId);
            Argument.IsNotNull(nameof(TipId), TipId);
            // Only "open" or "closed" pass, so a state such as "pending" fails; Note is not
            // checked and may be left unset.
            Argument.IsOneOf(nameof(State), State, "open", "closed");
            Argument.IsNotNull(nameof(Timestamp), Timestamp);
        }
    }
}
