using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("DeprecatedDraft", Namespace = "")]
    public enum DeprecatedDraft
    {
        /// <remarks/>
        [XmlEnum("approved")]
        Approved,

        /// <remarks/>
        [XmlEnum("contributed")]
        Contributed,

        /// <remarks/>
        [XmlEnum("provisional")]
        Provisional,

        /// <remarks/>
        [XmlEnum("unconfirmed")]
        Unconfirmed,

        /// <remarks/>
        [XmlEnum("true")]
        True,

        /// <remarks/>
        [XmlEnum("false")]
        False,
    }
}
