using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("InTextType", Namespace = "")]
    public enum InTextType
    {
        [XmlEnum("currency")]
        Currency,
        [XmlEnum("dayWidth")]
        DayWidth,
        [XmlEnum("fields")]
        Fields,
        [XmlEnum("keys")]
        Keys,
        [XmlEnum("languages")]
        Languages,
        [XmlEnum("long")]
        Long,
        [XmlEnum("measurementSystemNames")]
        MeasurementSystemNames,
        [XmlEnum("monthWidth")]
        MonthWidth,
        [XmlEnum("quarterWidth")]
        QuarterWidth,
        [XmlEnum("scripts")]
        Scripts,
        [XmlEnum("territories")]
        Territories,
        [XmlEnum("types")]
        Types,
        [XmlEnum("variants")]
        Variants,
    }
}
