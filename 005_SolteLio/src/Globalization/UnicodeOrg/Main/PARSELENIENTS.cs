namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="parseLenients", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("parseLenients", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ParseLenients {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ParseLenient> _parseLenient;
        
        [System.Xml.Serialization.XmlElementAttribute("parseLenient", Namespace="")]
        public System.Collections.ObjectModel.Collection<ParseLenient> ParseLenient {
            get {
                return this._parseLenient;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParseLenientSpecified {
            get {
                return (this.ParseLenient.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        public ParseLenients() {
            this._parseLenient = new System.Collections.ObjectModel.Collection<ParseLenient>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return (this.Special.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("scope", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParseLenientsScope Scope {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("level", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParseLenientsLevel Level {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="parseLenient", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("parseLenient", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ParseLenient {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("sample", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Sample {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ParseLenientDraft DraftValue {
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
        public System.Nullable<ParseLenientDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<ParseLenientDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
}
