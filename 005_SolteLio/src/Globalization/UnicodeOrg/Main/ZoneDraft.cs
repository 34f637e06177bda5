using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("ZoneDraft", Namespace = "")]
    public enum ZoneDraft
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
