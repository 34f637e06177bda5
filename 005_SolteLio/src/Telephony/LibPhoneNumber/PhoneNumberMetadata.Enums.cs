using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Telephony.LibPhoneNumber
{
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("NumberFormatNationalPrefixOptionalWhenFormatting", Namespace = "")]
    public enum NumberFormatNationalPrefixOptionalWhenFormatting
    {
        [XmlEnum("true")]
        True,
    }

    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("TerritoryMainCountryForCode", Namespace = "")]
    public enum TerritoryMainCountryForCode
    {
        [XmlEnum("true")]
        True,
    }

    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("TerritoryMobileNumberPortableRegion", Namespace = "")]
    public enum TerritoryMobileNumberPortableRegion
    {
        [XmlEnum("true")]
        True,
    }

    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("TerritoryNationalPrefixOptionalWhenFormatting", Namespace = "")]
    public enum TerritoryNationalPrefixOptionalWhenFormatting
    {
        [XmlEnum("true")]
        True,
    }
}
