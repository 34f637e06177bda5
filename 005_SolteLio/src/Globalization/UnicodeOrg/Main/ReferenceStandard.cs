using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("ReferenceStandard", Namespace = "")]
    public enum ReferenceStandard
    {
        [XmlEnum("true")]
        True,
        [XmlEnum("false")]
        False,
    }
}
