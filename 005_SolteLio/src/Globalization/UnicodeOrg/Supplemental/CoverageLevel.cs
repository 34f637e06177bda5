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
    [XmlTypeAttribute("coverageLevel", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("coverageLevel", Namespace="")]
    public class CoverageLevel {
        
        private string _inLanguage;
        
        private string _inScript;
        
        private string _inTerritory;
        
        private string _value;
        
        private string _match;
        
        [XmlAttributeAttribute("inLanguage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string InLanguage {
            get {
                return this._inLanguage;
            }
            set {
                _inLanguage = value;
            }
        }
        
        [XmlAttributeAttribute("inScript", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string InScript {
            get {
                return this._inScript;
            }
            set {
                _inScript = value;
            }
        }
        
        [XmlAttributeAttribute("inTerritory", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string InTerritory {
            get {
                return this._inTerritory;
            }
            set {
                _inTerritory = value;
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
        
        [XmlAttributeAttribute("match", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Match {
            get {
                return this._match;
            }
            set {
                _match = value;
            }
        }
    }
}
