namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("hours", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("hours", Namespace="")]
    public class Hours {
        
        [System.Xml.Serialization.XmlAttributeAttribute("allowed", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Allowed { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("preferred", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Preferred { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("regions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Regions { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public HoursDraft DraftValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<HoursDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new System.Nullable<HoursDraft>(this.DraftValue);
                }
                else {
                    return new System.Nullable<HoursDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
    }
}
