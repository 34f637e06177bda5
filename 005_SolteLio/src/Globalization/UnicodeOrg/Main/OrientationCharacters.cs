using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("OrientationCharacters", Namespace = "")]
    public enum OrientationCharacters
    {
        [XmlEnum("left-to-right")]
        Left_To_Right,
        [XmlEnum("right-to-left")]
        Right_To_Left,
        [XmlEnum("top-to-bottom")]
        Top_To_Bottom,
        [XmlEnum("bottom-to-top")]
        Bottom_To_Top,
    }
}
