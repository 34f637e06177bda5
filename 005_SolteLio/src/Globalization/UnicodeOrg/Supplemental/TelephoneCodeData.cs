namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("telephoneCodeData", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("telephoneCodeData", Namespace="")]
    public class TelephoneCodeData {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodesByTerritory> _codesByTerritory;

        public TelephoneCodeData() {
            this._codesByTerritory = new System.Collections.ObjectModel.Collection<CodesByTerritory>();
        }

        [System.Xml.Serialization.XmlElementAttribute("codesByTerritory", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodesByTerritory> CodesByTerritory {
            get {
                return this._codesByTerritory;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodesByTerritorySpecified {
            get {
                return this.CodesByTerritory.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("codesByTerritory", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("codesByTerritory", Namespace="")]
    public class CodesByTerritory {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TelephoneCountryCode> _telephoneCountryCode;

        public CodesByTerritory() {
            this._telephoneCountryCode = new System.Collections.ObjectModel.Collection<TelephoneCountryCode>();
        }

        [System.Xml.Serialization.XmlElementAttribute("telephoneCountryCode", Namespace="")]
        public System.Collections.ObjectModel.Collection<TelephoneCountryCode> TelephoneCountryCode {
            get {
                return this._telephoneCountryCode;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("territory", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Territory {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CodesByTerritoryDraft DraftValue {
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
        public System.Nullable<CodesByTerritoryDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<CodesByTerritoryDraft>(DraftValue);
                }
                return new System.Nullable<CodesByTerritoryDraft>();
            }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("telephoneCountryCode", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("telephoneCountryCode", Namespace="")]
    public class TelephoneCountryCode {
        [System.Xml.Serialization.XmlAttributeAttribute("code", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Code {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("from", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string From {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("to", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string To {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public TelephoneCountryCodeDraft DraftValue {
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
        public System.Nullable<TelephoneCountryCodeDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<TelephoneCountryCodeDraft>(DraftValue);
                }
                return new System.Nullable<TelephoneCountryCodeDraft>();
            }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
    }
}
