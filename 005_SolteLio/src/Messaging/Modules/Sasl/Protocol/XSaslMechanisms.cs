/*
 * XML fragment for the SASL mechanisms element. It exposes the mechanism children as strings and
 * keeps other elements in the SASL namespace in a separate collection.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslMechanisms : XFragment<XSaslMechanisms>
    {
        private static readonly XName MechanismsName = XSaslNames.Namespace.GetName("mechanism");
        /// <summary>
        /// Nothing here reads this array, hence the annotation; it puts mechanism children ahead of
        /// other SASL-namespace elements.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {MechanismsName, XSaslNames.Namespace.Other()};
        public static readonly XName XName = XSaslNames.Namespace.GetName("mechanisms");
        public static explicit operator XSaslMechanisms(XElement value)
        {
            return Cast(value);
        }

        public IEnumerable<string> Mechanisms
        {
            get => GetAll<string>(MechanismsName);
            // Setting replaces the mechanism children with the given strings.
            set => Set(MechanismsName, value);
        }

        public IEnumerable<XElement> OtherElements
        {
            get => GetAllOther(XSaslNames.Namespace);
            set => Set(XSaslNames.Namespace.Other(), value);
        }
    }
}
