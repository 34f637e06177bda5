using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Messages.Protocol
{
    /// <summary>
    ///     Represents a safe-zone room message.
    /// </summary>
    public class XSafeZoneMessage : XFragment<XSafeZoneMessage>
    {
        /// <summary>
        ///     Explicitly cast a fragment to a safe-zone message.
        /// </summary>
        public static explicit operator XSafeZoneMessage(XElement value)
        {
            // Cast turns the raw element into this fragment type, so an element with another name
            // or namespace depends on how Cast handles it.
            return Cast(value);
        }

        /// <summary>
        ///     Participant ID of the sender.
        /// </summary>
        public XBareId ParticipantId
        {
            get { return Get<XBareId>(ParticipantIdName); }
            set { Set(ParticipantIdName, value); }
        }

        /// <summary>
        ///     Room ID.
        /// </summary>
        public XStringId RoomId
        {
            get { return Get<XStringId>(RoomIdName); }
            set { Set(RoomIdName, value); }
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
        ///     The text of the message.
        /// </summary>
        public string Text
        {
            // Text is a child element in the message namespace, while the other values use the
            // names declared as plain attribute-style names.
            get { return GetElem<string>(TextName); }
            set { SetElem(TextName, value); }
        }

        /// <summary>
        ///     Timestamp of the messager's message.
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
            // Room and timestamp must be present. The builders always set the timestamp, so a
            // failure here points to a fragment built or parsed by other code.
            Argument.IsNotNull(nameof(RoomId), RoomId);
            Argument.IsNotNull(nameof(Timestamp), Timestamp);

            // A missing text passes, but text that is present must not be empty, so an empty
            // string fails while null does not.
            if (Text != null)
                Argument.IsNotEmpty(nameof(Text), Text);

            // This check runs only when SafeZoneId is already non-null, so it never fails and the
            // safe-zone ID stays optional.
            if (SafeZoneId != null)
                Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
        }

        #region Element Serialization Order

        /// <summary>
        /// Only TextName is qualified with the message namespace, because it names a child element
        /// in that namespace.
        /// </summary>
        private static readonly XName TextName = XSafeZoneMessageNames.Namespace.GetName("text");

        /// <summary>
        /// ElementOrder lists the child elements in serialization order. Any new child element
        /// should be added here.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {TextName};

        #endregion
        #region XName Types

        /// <summary>
        /// These names have no namespace, unlike the text element.
        /// </summary>
        private static readonly XName ParticipantIdName = "participant";
        private static readonly XName RoomIdName = "room";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName TimestampName = "timestamp";

        #endregion
        #region XML Identification

        /// <summary>
        ///     Fully qualified name of this element when serialized as XML.
        /// </summary>
        public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("message");

        #endregion
    }
}
