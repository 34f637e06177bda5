namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("id", Namespace="")]
    [XmlRootAttribute("id", Namespace="")]
    public class Id {
        
        private string _text;
        
        private string _type;
        
        private string _idStatus;
        
        [XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                _text = value;
            }
        }
        
        [XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this._type;
            }
            set {
                _type = value;
            }
        }
        
        [XmlAttributeAttribute("idStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string IdStatus {
            get {
                return this._idStatus;
            }
            set {
                _idStatus = value;
            }
        }
    }
}
