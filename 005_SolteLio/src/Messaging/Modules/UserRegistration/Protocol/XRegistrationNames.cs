/*
 * Holds the two XML namespaces of the registration module: one for its elements and one for its
 * errors.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.UserRegistration.Protocol {
    public static class XRegistrationNames {
        public static readonly XNamespace Namespace = "urn:intrinsic:x:registration";
        public static readonly XNamespace ErrorsNamespace = "urn:intrinsic:x:registration:errors";

    }
}
