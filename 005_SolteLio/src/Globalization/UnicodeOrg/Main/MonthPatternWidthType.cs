using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("MonthPatternWidthType", Namespace = "")]
    public enum MonthPatternWidthType
    {
        [XmlEnum("abbreviated")]
        Abbreviated,
        [XmlEnum("narrow")]
        Narrow,
        [XmlEnum("wide")]
        Wide,
        [XmlEnum("all")]
        All,
    }
}
