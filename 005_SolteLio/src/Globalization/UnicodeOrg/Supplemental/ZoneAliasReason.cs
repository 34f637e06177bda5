using System;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{
  /// <remarks />
  [SerializableAttribute]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [XmlTypeAttribute("ZoneAliasReason", Namespace = "")]
  public enum ZoneAliasReason
  {
    /// <remarks />
    [XmlEnumAttribute("deprecated")]
    Deprecated,

    /// <remarks />
    [XmlEnumAttribute("overlong")]
    Overlong,
  }
}
