using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("SettingsAlternate", Namespace = "")]
    public enum SettingsAlternate
    {
        [XmlEnum("non-ignorable")]
        Non_Ignorable,
        [XmlEnum("shifted")]
        Shifted,
    }
}
