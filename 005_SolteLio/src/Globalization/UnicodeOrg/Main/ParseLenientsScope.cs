using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("ParseLenientsScope", Namespace = "")]
    public enum ParseLenientsScope
    {
        [XmlEnum("general")]
        General,
        [XmlEnum("number")]
        Number,
        [XmlEnum("date")]
        Date,
    }
}
