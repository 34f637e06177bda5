using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("CalendarSystemType", Namespace = "")]
    public enum CalendarSystemType
    {
        /// <remarks/>
        [XmlEnum("solar")]
        Solar,

        /// <remarks/>
        [XmlEnum("lunar")]
        Lunar,

        /// <remarks/>
        [XmlEnum("lunisolar")]
        Lunisolar,

        /// <remarks/>
        [XmlEnum("other")]
        Other,
    }
}
