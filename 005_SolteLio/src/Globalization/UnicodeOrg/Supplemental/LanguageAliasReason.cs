using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LanguageAliasReason", Namespace = "")]
    public enum LanguageAliasReason
    {
        /// <remarks/>
        [XmlEnum("deprecated")]
        Deprecated,

        /// <remarks/>
        [XmlEnum("overlong")]
        Overlong,

        /// <remarks/>
        [XmlEnum("macrolanguage")]
        Macrolanguage,

        /// <remarks/>
        [XmlEnum("legacy")]
        Legacy,

        /// <remarks/>
        [XmlEnum("bibliographic")]
        Bibliographic,
    }
}
