using System;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Messages.Protocol
{
    /// <summary>
    ///     Represents an alert state change.
    /// </summary>
    public class XSafeZoneMessageAlertState : XFragment<XSafeZoneMessageAlertState>
    {
        /// <summary>
        ///     Explicitly cast a fragment to an alert state change.
        /// </summary>
        public static explicit operator XSafeZoneMessageAlertState(XElement value)
        {
            // Same cast pattern as the message fragment.
            return Cast(value);
        }

        /// <summary>
        ///     Alert ID.
        /// </summary>
        public XStringId AlertId
        {
            get { return Get<XStringId>(AlertIdName); }
            set { Set(AlertIdName, value); }
        }

        /// <summary>
        ///     ID of the alert raiser.
        /// </summary>
        public XAccountId RaiserId
        {
            get { return Get<XAccountId>(RaiserIdName); }
            set { Set(RaiserIdName, value); }
        }

        /// <summary>
        ///     Safe-zone ID.
        /// </summary>
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        /// <summary>
        ///     New state.
        /// </summary>
        public string State
        {
            // State is read as an unparsed string, so any non-empty value passes validation.
            get { return Get<string>(StateName); }
            set { Set(StateName, value); }
        }

        /// <summary>
        ///     Timestamp of the state change.
        /// </summary>
        public DateTimeOffset? Timestamp
        {
            get { return Get<DateTimeOffset?>(TimestampName); }
            set { Set(TimestampName, value); }
        }

        /// <summary>
        ///     Perform basic validation on the fragment.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            // Every value is required here, unlike in the message fragment, where the safe-zone ID
            // and text are optional. A missing safe-zone ID fails validation.
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(RaiserId), RaiserId);
            Argument.IsNotNull(nameof(AlertId), AlertId);
            // State is checked with IsNotEmpty, so an empty string fails as well as null.
            Argument.IsNotEmpty(nameof(State), State);
            Argument.IsNotNull(nameof(Timestamp), Timestamp);
        }

        #region XName Types

        /// <summary>
        /// These names have no namespace. The fragment has no child elements and therefore no
        /// ElementOrder.
        /// </summary>
        private static readonly XName AlertIdName = "alert";
        private static readonly XName RaiserIdName = "raiser";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StateName = "state";
        private static readonly XName TimestampName = "timestamp";

        #endregion
        #region XML Identification

        /// <summary>
        ///     Fully qualified name of this element when serialized as XML.
        /// </summary>
        public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("alert-state");

        #endregion
    }
}
