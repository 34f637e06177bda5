namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencies", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currencies", Namespace="")]
    public class Currencies {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Currency> _currency;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        public Currencies() {
            this._currency = new System.Collections.ObjectModel.Collection<Currency>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("default")]
        public Default Default {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currency")]
        public System.Collections.ObjectModel.Collection<Currency> Currency {
            get {
                return this._currency;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencySpecified {
            get {
                return (this.Currency.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CurrenciesDraft DraftValue {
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
        public CurrenciesDraft? Draft {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
}
