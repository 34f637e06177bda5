using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("DayWidthType", Namespace = "")]
    public enum DayWidthType
    {
        [XmlEnum("abbreviated")]
        Abbreviated,
        [XmlEnum("narrow")]
        Narrow,
        [XmlEnum("short")]
        Short,
        [XmlEnum("wide")]
        Wide,
    }
}
