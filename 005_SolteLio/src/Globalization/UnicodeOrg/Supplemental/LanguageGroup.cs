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
    [XmlTypeAttribute("languageGroup", Namespace="")]
    [XmlRootAttribute("languageGroup", Namespace="")]
    public class LanguageGroup {
        
        private string _text;
        
        private string _parent;
        
        [XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                _text = value;
            }
        }
        
        [XmlAttributeAttribute("parent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Parent {
            get {
                return this._parent;
            }
            set {
                _parent = value;
            }
        }
    }
}
