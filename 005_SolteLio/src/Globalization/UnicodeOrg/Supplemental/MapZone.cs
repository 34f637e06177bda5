namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mapZone", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("mapZone", Namespace="")]
    public class MapZone {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Type { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("other", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Other { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("territory", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Territory { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
    }
}
