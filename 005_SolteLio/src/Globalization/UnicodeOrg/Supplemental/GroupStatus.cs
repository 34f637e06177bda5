using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("GroupStatus", Namespace = "")]
    public enum GroupStatus
    {
        /// <remarks/>
        [XmlEnum("deprecated")]
        Deprecated,

        /// <remarks/>
        [XmlEnum("grouping")]
        Grouping,
    }
}
