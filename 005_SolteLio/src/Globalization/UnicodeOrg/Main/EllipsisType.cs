using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("EllipsisType", Namespace = "")]
    public enum EllipsisType
    {
        [XmlEnum("initial")]
        Initial,

        [XmlEnum("medial")]
        Medial,

        [XmlEnum("final")]
        Final,

        [XmlEnum("word-initial")]
        Word_Initial,

        [XmlEnum("word-medial")]
        Word_Medial,

        [XmlEnum("word-final")]
        Word_Final,
    }
}
