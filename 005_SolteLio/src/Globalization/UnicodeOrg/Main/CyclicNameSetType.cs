using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("CyclicNameSetType", Namespace = "")]
    public enum CyclicNameSetType
    {
        [XmlEnum("years")]
        Years,
        [XmlEnum("months")]
        Months,
        [XmlEnum("days")]
        Days,
        [XmlEnum("dayParts")]
        DayParts,
        [XmlEnum("zodiacs")]
        Zodiacs,
        [XmlEnum("solarTerms")]
        SolarTerms,
    }
}
