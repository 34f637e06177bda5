using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.UserRegistration.Protocol {
    /// <summary>
    /// Represents user registration information.
    /// </summary>
    /// <example>
    /// <registration xmlns="urn:intrinsic:x:registration" ver="1">
    ///     <x xmlns="jabber:x:data">...</x>
    /// </registration>
    /// </example>
    public class XRegistration : XFragment<XRegistration> {
        public const string JName = "reg_registration";

        /// <summary>
        /// The qualified element name this fragment reads and writes, in the registration
        /// namespace.
        /// </summary>
        public static readonly XName XName = XRegistrationNames.Namespace.GetName("registration");

        public static explicit operator XRegistration(XElement value) {
            return Cast(value);
        }

        /// <summary>
        /// Yields the embedded data form, or null when the registration itself is null, so the
        /// conversion never throws on null.
        /// </summary>
        public static implicit operator XDataForm(XRegistration value) {
            return value?.DataForm;
        }

        /// <summary>
        /// Gets or sets the created timestamp for this registration; new registrations will have <c>null</c>.
        /// </summary>
        public DateTimeOffset? CreatedTimestamp {
            get {
                // Read from the created attribute. It is null when the attribute is absent, as on
                // a new registration.
                return Get<DateTimeOffset?>(CreatedTimestampName);
            }
            set {
                Set(CreatedTimestampName, value);
            }
        }

        /// <summary>
        /// Gets or sets the user registration data-form.
        /// </summary>
        public XDataForm DataForm {
            get {
                // The data form is a child element, not an attribute, so its position comes from
                // ElementOrder.
                return Get<XDataForm>();
            }
            set {
                Set(value);
            }
        }

        /// <summary>
        /// Gets or sets whether registration has been disabled.
        /// </summary>
        public bool? IsDisabled {
            get {
                return Get<bool?>(IsDisabledName);
            }
            set {
                Set(IsDisabledName, value);
            }
        }

        /// <summary>
        /// Gets or sets the optional phase this user and/or registration is in.
        /// </summary>
        public string Phase {
            get {
                return Get<string>(PhaseName);
            }
            set {
                Set(PhaseName, value);
            }
        }

        /// <summary>
        /// Gets or sets the X server that the user is registrating with.
        /// </summary>
        public XServerId ServiceId {
            get {
                return Get<XServerId>(ServiceIdName);
            }
            set {
                Set(ServiceIdName, value);
            }
        }

        /// <summary>
        /// Gets or sets the optional user (domain account) registration status.
        /// </summary>
        public string Status {
            get {
                return Get<string>(StatusName);
            }
            set {
                Set(StatusName, value);
            }
        }

        /// <summary>
        /// Gets or sets the updated timestamp for the latest registration change.
        /// </summary>
        public DateTimeOffset? UpdatedTimestamp {
            get {
                return Get<DateTimeOffset?>(UpdatedTimestampName);
            }
            set {
                Set(UpdatedTimestampName, value);
            }
        }

        /// <summary>
        /// Gets or sets the optional user id for the registration; a <c>null</c> user id means or implies Anonymous.
        /// </summary>
        public XAccountId UserId {
            get {
                return Get<XAccountId>(UserIdName);
            }
            set {
                Set(UserIdName, value);
            }
        }

        /// <summary>
        /// Gets or sets the optional version of the registration.
        /// </summary>
        public string Version {
            get {
                return Get<string>(VersionName);
            }
            set {
                Set(VersionName, value);
            }
        }

        /// <summary>
        /// These attribute names are unqualified, so the attributes carry no namespace even though
        /// the element has one.
        /// </summary>
        static readonly XName CreatedTimestampName = "created";
        static readonly XName IsDisabledName = "disabled";
        static readonly XName PhaseName = "phase";
        static readonly XName ServiceIdName = "service";
        static readonly XName StatusName = "status";
        static readonly XName UpdatedTimestampName = "updated";
        static readonly XName UserIdName = "user";
        static readonly XName VersionName = "ver";

        /// <summary>
        /// ServiceId and DataForm are required. UserId may stay null, which stands for an anonymous
        /// registration.
        /// </summary>
        public override void ArgumentValidate(string context) {
            Argument.IsNotNull(nameof(ServiceId), ServiceId);

            if (UserId != null) {
                Argument.IsNotNull(nameof(UserId), UserId);
            }

            Argument.IsNotNull(nameof(DataForm), DataForm);
        }

        /// <summary>
        /// Order in which child elements are written. Only the data form is listed, because every
        /// other member is an attribute.
        /// </summary>
        [UsedImplicitly]
        static readonly XName[] ElementOrder = {
            XDataForm.XName
        };
    }
}
