using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("ListPatternPartType", Namespace = "")]
    public enum ListPatternPartType
    {
        [XmlEnum("start")]
        Start,
        [XmlEnum("middle")]
        Middle,
        [XmlEnum("end")]
        End,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
    }
}
