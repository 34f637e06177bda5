namespace SolteLio.Globalization.UnicodeOrg.Main {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyFormatLength", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currencyFormatLength", Namespace="")]
    public class CurrencyFormatLength {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CurrencyFormat> _currencyFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        public CurrencyFormatLength() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._currencyFormat = new System.Collections.ObjectModel.Collection<CurrencyFormat>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("default")]
        public System.Collections.ObjectModel.Collection<Default> Default {
            get {
                return this._default;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return (this.Default.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currencyFormat")]
        public System.Collections.ObjectModel.Collection<CurrencyFormat> CurrencyFormat {
            get {
                return this._currencyFormat;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyFormatSpecified {
            get {
                return (this.CurrencyFormat.Count != 0);
            }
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CurrencyFormatLengthType TypeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CurrencyFormatLengthType? Type {
            get {
                if (this.TypeValueSpecified) {
                    return this.TypeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CurrencyFormatLengthDraft DraftValue {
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
        public CurrencyFormatLengthDraft? Draft {
            get {
                if (this.DraftValueSpecified) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyFormat", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currencyFormat", Namespace="")]
    public class CurrencyFormat {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Pattern> _pattern;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _type = "standard";
        
        public CurrencyFormat() {
            this._pattern = new System.Collections.ObjectModel.Collection<Pattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pattern")]
        public System.Collections.ObjectModel.Collection<Pattern> Pattern {
            get {
                return this._pattern;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PatternSpecified {
            get {
                return (this.Pattern.Count != 0);
            }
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
        
        [System.ComponentModel.DefaultValueAttribute("standard")]
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CurrencyFormatDraft DraftValue {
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
        public CurrencyFormatDraft? Draft {
            get {
                if (this.DraftValueSpecified) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
}
