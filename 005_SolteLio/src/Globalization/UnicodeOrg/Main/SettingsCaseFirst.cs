using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("SettingsCaseFirst", Namespace = "")]
    public enum SettingsCaseFirst
    {
        [XmlEnum("upper")]
        Upper,
        [XmlEnum("lower")]
        Lower,
        [XmlEnum("off")]
        Off,
    }
}
