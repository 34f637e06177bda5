using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("MonthPatternType", Namespace = "")]
    public enum MonthPatternType
    {
        [XmlEnum("leap")]
        Leap,
        [XmlEnum("standAfterLeap")]
        StandAfterLeap,
        [XmlEnum("combined")]
        Combined,
    }
}
