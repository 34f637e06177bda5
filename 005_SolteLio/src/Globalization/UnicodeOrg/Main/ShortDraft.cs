using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("ShortDraft", Namespace = "")]
    public enum ShortDraft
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
