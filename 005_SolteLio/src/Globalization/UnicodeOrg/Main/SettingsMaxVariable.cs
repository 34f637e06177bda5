using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("SettingsMaxVariable", Namespace = "")]
    public enum SettingsMaxVariable
    {
        [XmlEnum("space")]
        Space,
        [XmlEnum("punct")]
        Punct,
        [XmlEnum("symbol")]
        Symbol,
        [XmlEnum("currency")]
        Currency,
    }
}
