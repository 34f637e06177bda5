using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("MonthContextType", Namespace = "")]
    public enum MonthContextType
    {
        [XmlEnum("format")]
        Format,
        [XmlEnum("stand-alone")]
        Stand_Alone,
    }
}
