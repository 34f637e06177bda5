using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("MeasurementSystemCategory", Namespace = "")]
    public enum MeasurementSystemCategory
    {
        /// <remarks/>
        [XmlEnum("temperature")]
        Temperature,
    }
}
