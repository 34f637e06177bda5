using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("MonthYeartype", Namespace = "")]
    public enum MonthYeartype
    {
        [XmlEnum("leap")]
        Leap,
    }
}
