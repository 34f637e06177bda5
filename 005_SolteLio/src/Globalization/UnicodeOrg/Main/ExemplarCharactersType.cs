using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("ExemplarCharactersType", Namespace = "")]
    public enum ExemplarCharactersType
    {
        [XmlEnum("auxiliary")]
        Auxiliary,

        [XmlEnum("standard")]
        Standard,

        [XmlEnum("punctuation")]
        Punctuation,

        [XmlEnum("currencySymbol")]
        CurrencySymbol,

        [XmlEnum("index")]
        Index,

        [XmlEnum("numbers")]
        Numbers,
    }
}
