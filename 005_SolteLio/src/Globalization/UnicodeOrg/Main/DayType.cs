using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("DayType", Namespace = "")]
    public enum DayType
    {
        [XmlEnum("sun")]
        Sun,
        [XmlEnum("mon")]
        Mon,
        [XmlEnum("tue")]
        Tue,
        [XmlEnum("wed")]
        Wed,
        [XmlEnum("thu")]
        Thu,
        [XmlEnum("fri")]
        Fri,
        [XmlEnum("sat")]
        Sat,
    }
}
