using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("RegionFormatType", Namespace = "")]
    public enum RegionFormatType
    {
        [XmlEnum("daylight")]
        Daylight,
        [XmlEnum("standard")]
        Standard,
    }
}
