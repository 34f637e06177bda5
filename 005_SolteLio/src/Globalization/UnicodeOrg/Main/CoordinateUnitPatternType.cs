using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("CoordinateUnitPatternType", Namespace = "")]
    public enum CoordinateUnitPatternType
    {
        [XmlEnum("north")]
        North,
        [XmlEnum("east")]
        East,
        [XmlEnum("south")]
        South,
        [XmlEnum("west")]
        West,
    }
}
