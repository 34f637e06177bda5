namespace SolteLio.Globalization.UnicodeOrg.Main {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencySpacing", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currencySpacing", Namespace="")]
    public class CurrencySpacing {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BeforeCurrency> _beforeCurrency;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AfterCurrency> _afterCurrency;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        public CurrencySpacing() {
            this._beforeCurrency = new System.Collections.ObjectModel.Collection<BeforeCurrency>();
            this._afterCurrency = new System.Collections.ObjectModel.Collection<AfterCurrency>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("beforeCurrency")]
        public System.Collections.ObjectModel.Collection<BeforeCurrency> BeforeCurrency {
            get {
                return this._beforeCurrency;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeforeCurrencySpecified {
            get {
                return (this.BeforeCurrency.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("afterCurrency")]
        public System.Collections.ObjectModel.Collection<AfterCurrency> AfterCurrency {
            get {
                return this._afterCurrency;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AfterCurrencySpecified {
            get {
                return (this.AfterCurrency.Count != 0);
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("beforeCurrency", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("beforeCurrency", Namespace="")]
    public class BeforeCurrency {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CurrencyMatch> _currencyMatch;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SurroundingMatch> _surroundingMatch;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InsertBetween> _insertBetween;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        public BeforeCurrency() {
            this._currencyMatch = new System.Collections.ObjectModel.Collection<CurrencyMatch>();
            this._surroundingMatch = new System.Collections.ObjectModel.Collection<SurroundingMatch>();
            this._insertBetween = new System.Collections.ObjectModel.Collection<InsertBetween>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currencyMatch")]
        public System.Collections.ObjectModel.Collection<CurrencyMatch> CurrencyMatch {
            get {
                return this._currencyMatch;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyMatchSpecified {
            get {
                return (this.CurrencyMatch.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("surroundingMatch")]
        public System.Collections.ObjectModel.Collection<SurroundingMatch> SurroundingMatch {
            get {
                return this._surroundingMatch;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurroundingMatchSpecified {
            get {
                return (this.SurroundingMatch.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("insertBetween")]
        public System.Collections.ObjectModel.Collection<InsertBetween> InsertBetween {
            get {
                return this._insertBetween;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertBetweenSpecified {
            get {
                return (this.InsertBetween.Count != 0);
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyMatch", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("currencyMatch", Namespace="")]
    public class CurrencyMatch {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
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
        public CurrencyMatchDraft DraftValue {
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
        public CurrencyMatchDraft? Draft {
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
    [System.Xml.Serialization.XmlTypeAttribute("surroundingMatch", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("surroundingMatch", Namespace="")]
    public class SurroundingMatch {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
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
        public SurroundingMatchDraft DraftValue {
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
        public SurroundingMatchDraft? Draft {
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
    [System.Xml.Serialization.XmlTypeAttribute("insertBetween", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("insertBetween", Namespace="")]
    public class InsertBetween {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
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
        public InsertBetweenDraft DraftValue {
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
        public InsertBetweenDraft? Draft {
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
    [System.Xml.Serialization.XmlTypeAttribute("afterCurrency", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("afterCurrency", Namespace="")]
    public class AfterCurrency {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CurrencyMatch> _currencyMatch;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SurroundingMatch> _surroundingMatch;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InsertBetween> _insertBetween;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        public AfterCurrency() {
            this._currencyMatch = new System.Collections.ObjectModel.Collection<CurrencyMatch>();
            this._surroundingMatch = new System.Collections.ObjectModel.Collection<SurroundingMatch>();
            this._insertBetween = new System.Collections.ObjectModel.Collection<InsertBetween>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currencyMatch")]
        public System.Collections.ObjectModel.Collection<CurrencyMatch> CurrencyMatch {
            get {
                return this._currencyMatch;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyMatchSpecified {
            get {
                return (this.CurrencyMatch.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("surroundingMatch")]
        public System.Collections.ObjectModel.Collection<SurroundingMatch> SurroundingMatch {
            get {
                return this._surroundingMatch;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurroundingMatchSpecified {
            get {
                return (this.SurroundingMatch.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("insertBetween")]
        public System.Collections.ObjectModel.Collection<InsertBetween> InsertBetween {
            get {
                return this._insertBetween;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertBetweenSpecified {
            get {
                return (this.InsertBetween.Count != 0);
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
    }
}
