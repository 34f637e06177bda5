using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("CyclicNameContextType", Namespace = "")]
    public enum CyclicNameContextType
    {
        [XmlEnum("format")]
        Format,
        [XmlEnum("stand-alone")]
        Stand_Alone,
    }
}
