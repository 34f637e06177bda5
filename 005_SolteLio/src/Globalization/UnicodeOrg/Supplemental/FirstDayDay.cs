using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("FirstDayDay", Namespace = "")]
    public enum FirstDayDay
    {
        /// <remarks/>
        [XmlEnum("sun")]
        Sun,

        /// <remarks/>
        [XmlEnum("mon")]
        Mon,

        /// <remarks/>
        [XmlEnum("tue")]
        Tue,

        /// <remarks/>
        [XmlEnum("wed")]
        Wed,

        /// <remarks/>
        [XmlEnum("thu")]
        Thu,

        /// <remarks/>
        [XmlEnum("fri")]
        Fri,

        /// <remarks/>
        [XmlEnum("sat")]
        Sat,
    }
}
