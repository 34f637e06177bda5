using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("MonthWidthType", Namespace = "")]
    public enum MonthWidthType
    {
        [XmlEnum("abbreviated")]
        Abbreviated,
        [XmlEnum("narrow")]
        Narrow,
        [XmlEnum("wide")]
        Wide,
    }
}
