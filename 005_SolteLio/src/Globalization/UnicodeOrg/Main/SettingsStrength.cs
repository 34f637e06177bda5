using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("SettingsStrength", Namespace = "")]
    public enum SettingsStrength
    {
        [XmlEnum("primary")]
        Primary,
        [XmlEnum("secondary")]
        Secondary,
        [XmlEnum("tertiary")]
        Tertiary,
        [XmlEnum("quaternary")]
        Quaternary,
        [XmlEnum("identical")]
        Identical,
    }
}
