/*
 * Describes one participant of a safe-zone room as an XML fragment named participant in the
 * safe-zone message namespace. It combines identity (account id, safe zone, room), presence values
 * (state, status, last activity) and a data form of user fields. That form can be reached either
 * as a raw XDataForm or through the typed Fields view. ArgumentValidate requires only the safe
 * zone and the account id.
 */
namespace SolteLio.SafeZone.Messages.Protocol
{
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.SafeZone.Users.Protocol;
    using System.Xml.Linq;


    public class XSafeZoneMessageParticipant : XFragment<XSafeZoneMessageParticipant>
    {
        public const string JName = "szmessage_participant";
        public static explicit operator XSafeZoneMessageParticipant(XElement value) => Cast(value);


        //------------------------------------------------------------------------------
        public static readonly XName XName
            = XSafeZoneMessageNames.Namespace.GetName("participant");

        //------------------------------------------------------------------------------
        public XDataForm DataForm
        {
            get => Get<XDataForm>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        [Newtonsoft.Json.JsonProperty("x.fields")]
        public XSafeZoneUserFormFields Fields
        {
            // Fields is a view over this fragment, obtained by casting it to
            // XSafeZoneUserFormFields rather than by reading a stored child. The setter goes the
            // other way: it converts the value to XDataFormFields, then to XDataForm, and stores
            // it through the same XDataForm-typed Set that the DataForm setter uses.
            // Newtonsoft.Json serializes it under the name "x.fields".
            get => (XSafeZoneUserFormFields)this;
            set => Set((XDataForm)(XDataFormFields)value);
        }

        //------------------------------------------------------------------------------
        public XAccountId Id
        {
            get => Get<XAccountId>(IdName);
            set => Set(IdName, value);
        }
        private static readonly XName IdName
            = "id";

        //------------------------------------------------------------------------------
        public System.DateTimeOffset? LastActivity
        {
            // LastActivity is nullable, is stored under "last-activity", and is never checked by
            // validation.
            get => Get<System.DateTimeOffset?>(LastActivityName);
            set => Set(LastActivityName, value);
        }
        private static readonly XName LastActivityName
            = "last-activity";

        //------------------------------------------------------------------------------
        public XStringId RoomId
        {
            get => Get<XStringId>(RoomIdName);
            set => Set<XStringId>(RoomIdName, value);
        }
        private static readonly XName RoomIdName
            = "room";

        //------------------------------------------------------------------------------
        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set<XServerId>(SafeZoneIdName, value);
        }
        private static readonly XName SafeZoneIdName
            = "safezone";

        //------------------------------------------------------------------------------
        public string State
        {
            get => Get<string>(StateName);
            set => Set(StateName, value);
        }
        private static readonly XName StateName
            = "state";

        //------------------------------------------------------------------------------
        public string Status
        {
            get => Get<string>(StatusName);
            set => Set(StatusName, value);
        }
        private static readonly XName StatusName
            = "status";

        //------------------------------------------------------------------------------
        public override void ArgumentValidate(string context)
        {
            // RoomId, State, Status and LastActivity may be absent here. The event class, by
            // contrast, requires its room.
            Argument.IsNotNull(SafeZoneId);
            Argument.IsNotNull(Id);
        }
    }
}
