namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("numberingSystems", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("numberingSystems", Namespace="")]
    public class NumberingSystems {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NumberingSystem> _numberingSystem;

        public NumberingSystems() {
            this._numberingSystem = new System.Collections.ObjectModel.Collection<NumberingSystem>();
        }

        [System.Xml.Serialization.XmlElementAttribute("numberingSystem", Namespace="")]
        public System.Collections.ObjectModel.Collection<NumberingSystem> NumberingSystem {
            get {
                return this._numberingSystem;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberingSystemSpecified {
            get {
                return this.NumberingSystem.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("numberingSystem", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("numberingSystem", Namespace="")]
    public class NumberingSystem {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NumberingSystemType Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("radix", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Radix {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("digits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Digits {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rules", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Rules {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public NumberingSystemDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<NumberingSystemDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<NumberingSystemDraft>(DraftValue);
                }
                return new System.Nullable<NumberingSystemDraft>();
            }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
