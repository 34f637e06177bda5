using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("DayPeriodWidthType", Namespace = "")]
    public enum DayPeriodWidthType
    {
        [XmlEnum("abbreviated")]
        Abbreviated,
        [XmlEnum("narrow")]
        Narrow,
        [XmlEnum("wide")]
        Wide,
    }
}
