using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("DeprecatedItemsType", Namespace = "")]
    public enum DeprecatedItemsType
    {
        /// <remarks/>
        [XmlEnum("standard")]
        Standard,

        /// <remarks/>
        [XmlEnum("supplemental")]
        Supplemental,

        /// <remarks/>
        [XmlEnum("ldml")]
        Ldml,

        /// <remarks/>
        [XmlEnum("supplementalData")]
        SupplementalData,

        /// <remarks/>
        [XmlEnum("ldmlBCP47")]
        LdmlBCP47,
    }
}
