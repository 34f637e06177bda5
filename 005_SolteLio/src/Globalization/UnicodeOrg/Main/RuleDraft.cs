using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("RuleDraft", Namespace = "")]
    public enum RuleDraft
    {
        [XmlEnum("approved")]
        Approved,
        [XmlEnum("contributed")]
        Contributed,
        [XmlEnum("provisional")]
        Provisional,
        [XmlEnum("unconfirmed")]
        Unconfirmed,
        [XmlEnum("true")]
        True,
        [XmlEnum("false")]
        False,
    }
}
