using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("DateTimeFormatLengthType", Namespace = "")]
    public enum DateTimeFormatLengthType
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
