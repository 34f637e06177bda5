using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("DateFormatItemCount", Namespace = "")]
    public enum DateFormatItemCount
    {
        [XmlEnum("zero")]
        Zero,
        [XmlEnum("one")]
        One,
        [XmlEnum("two")]
        Two,
        [XmlEnum("few")]
        Few,
        [XmlEnum("many")]
        Many,
        [XmlEnum("other")]
        Other,
    }
}
