using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("InListCasing", Namespace = "")]
    public enum InListCasing
    {
        [XmlEnum("titlecase-words")]
        Titlecase_Words,

        [XmlEnum("titlecase-firstword")]
        Titlecase_Firstword,

        [XmlEnum("lowercase-words")]
        Lowercase_Words,

        [XmlEnum("mixed")]
        Mixed,
    }
}
