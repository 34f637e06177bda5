using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LanguagePopulationOfficialStatus", Namespace = "")]
    public enum LanguagePopulationOfficialStatus
    {
        /// <remarks/>
        [XmlEnum("de_facto_official")]
        De_Facto_Official,

        /// <remarks/>
        [XmlEnum("official")]
        Official,

        /// <remarks/>
        [XmlEnum("official_regional")]
        Official_Regional,

        /// <remarks/>
        [XmlEnum("official_minority")]
        Official_Minority,
    }
}
