using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("MonthPatternContextType", Namespace = "")]
    public enum MonthPatternContextType
    {
        [XmlEnum("format")]
        Format,
        [XmlEnum("numeric")]
        Numeric,
        [XmlEnum("stand-alone")]
        Stand_Alone,
    }
}
