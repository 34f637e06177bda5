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
    [XmlTypeAttribute("coverageVariable", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("coverageVariable", Namespace="")]
    public class CoverageVariable {
        
        private string _key;
        
        private string _value;
        
        [XmlAttributeAttribute("key", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Key {
            get {
                return this._key;
            }
            set {
                _key = value;
            }
        }
        
        [XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Value {
            get {
                return this._value;
            }
            set {
                _value = value;
            }
        }
    }
}
