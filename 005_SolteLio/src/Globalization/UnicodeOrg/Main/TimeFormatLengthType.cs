using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("TimeFormatLengthType", Namespace = "")]
    public enum TimeFormatLengthType
    {
        [XmlEnum("full")]
        Full,
        [XmlEnum("long")]
        Long,
        [XmlEnum("medium")]
        Medium,
        [XmlEnum("short")]
        Short,
    }
}
