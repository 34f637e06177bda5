using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.UserRegistration.Protocol {
    /// <summary>
    /// X protocol request for querying user's domain aliases.
    /// </summary>
    public class XRegistrationAliases : XFragment<XRegistrationAliases> {
        /// <summary>
        /// The qualified element name of the aliases request, in the registration namespace.
        /// </summary>
        public static readonly XName XName = XRegistrationNames.Namespace.GetName("aliases");

        public static explicit operator XRegistrationAliases(XElement value) {
            return Cast(value);
        }

        /// <summary>
        /// Gets or sets the set of aliases to filter results from, or empty/empty-collection for all; this is typically unnecessary.
        /// </summary>
        public IEnumerable<XRegistrationAlias> Aliases {
            get {
                // Reads every alias child element. An empty result means no filter, so all aliases
                // are requested.
                return GetAll<XRegistrationAlias>();
            }
            set {
                Set(value);
            }
        }

        /// <summary>
        /// Gets or sets the optional RSM request.
        /// </summary>
        public XRsmSet RsmSet {
            get {
                return Get<XRsmSet>();
            }
            set {
                Set(value);
            }
        }

        /// <summary>
        /// Gets or sets the X server that the user is registered with.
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
        /// Gets or sets the user id of the user to query aliases for.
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
        /// Unqualified attribute names. They share their local names with XRegistration but belong
        /// to a different element.
        /// </summary>
        static readonly XName ServiceIdName = "service";
        static readonly XName UserIdName = "user";

        /// <summary>
        /// Alias filter elements are written before the RSM set element.
        /// </summary>
        [UsedImplicitly]
        static readonly XName[] ElementOrder = {
            XRegistrationAlias.XName,
            XRsmSet.XName
        };
    }
}
