using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LanguageMatchOneway", Namespace = "")]
    public enum LanguageMatchOneway
    {
        /// <remarks/>
        [XmlEnum("true")]
        True,

        /// <remarks/>
        [XmlEnum("false")]
        False,
    }
}
