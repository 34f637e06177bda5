namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("numbers", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("numbers", Namespace="")]
    public class Numbers {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DefaultNumberingSystem> _defaultNumberingSystem ;
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("defaultNumberingSystem", Namespace="")]
        public System.Collections.ObjectModel.Collection<DefaultNumberingSystem> DefaultNumberingSystem {
            get {
                return this._defaultNumberingSystem;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultNumberingSystemSpecified {
            get {
                return (this.DefaultNumberingSystem.Count != 0);
            }
        }
        
        public Numbers() {
            this._defaultNumberingSystem = new System.Collections.ObjectModel.Collection<DefaultNumberingSystem>();
            this._otherNumberingSystems = new System.Collections.ObjectModel.Collection<OtherNumberingSystems>();
            this._minimumGroupingDigits = new System.Collections.ObjectModel.Collection<MinimumGroupingDigits>();
            this._symbols = new System.Collections.ObjectModel.Collection<Symbols>();
            this._decimalFormats = new System.Collections.ObjectModel.Collection<DecimalFormats>();
            this._scientificFormats = new System.Collections.ObjectModel.Collection<ScientificFormats>();
            this._percentFormats = new System.Collections.ObjectModel.Collection<PercentFormats>();
            this._currencyFormats = new System.Collections.ObjectModel.Collection<CurrencyFormats>();
            this._miscPatterns = new System.Collections.ObjectModel.Collection<MiscPatterns>();
            this._minimalPairs = new System.Collections.ObjectModel.Collection<MinimalPairs>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OtherNumberingSystems> _otherNumberingSystems ;
        
        [System.Xml.Serialization.XmlElementAttribute("otherNumberingSystems", Namespace="")]
        public System.Collections.ObjectModel.Collection<OtherNumberingSystems> OtherNumberingSystems {
            get {
                return this._otherNumberingSystems;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherNumberingSystemsSpecified {
            get {
                return (this.OtherNumberingSystems.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MinimumGroupingDigits> _minimumGroupingDigits ;
        
        [System.Xml.Serialization.XmlElementAttribute("minimumGroupingDigits", Namespace="")]
        public System.Collections.ObjectModel.Collection<MinimumGroupingDigits> MinimumGroupingDigits {
            get {
                return this._minimumGroupingDigits;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumGroupingDigitsSpecified {
            get {
                return (this.MinimumGroupingDigits.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Symbols> _symbols ;
        
        [System.Xml.Serialization.XmlElementAttribute("symbols", Namespace="")]
        public System.Collections.ObjectModel.Collection<Symbols> Symbols {
            get {
                return this._symbols;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SymbolsSpecified {
            get {
                return (this.Symbols.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DecimalFormats> _decimalFormats ;
        
        [System.Xml.Serialization.XmlElementAttribute("decimalFormats", Namespace="")]
        public System.Collections.ObjectModel.Collection<DecimalFormats> DecimalFormats {
            get {
                return this._decimalFormats;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalFormatsSpecified {
            get {
                return (this.DecimalFormats.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ScientificFormats> _scientificFormats ;
        
        [System.Xml.Serialization.XmlElementAttribute("scientificFormats", Namespace="")]
        public System.Collections.ObjectModel.Collection<ScientificFormats> ScientificFormats {
            get {
                return this._scientificFormats;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScientificFormatsSpecified {
            get {
                return (this.ScientificFormats.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PercentFormats> _percentFormats ;
        
        [System.Xml.Serialization.XmlElementAttribute("percentFormats", Namespace="")]
        public System.Collections.ObjectModel.Collection<PercentFormats> PercentFormats {
            get {
                return this._percentFormats;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PercentFormatsSpecified {
            get {
                return (this.PercentFormats.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CurrencyFormats> _currencyFormats ;
        
        [System.Xml.Serialization.XmlElementAttribute("currencyFormats", Namespace="")]
        public System.Collections.ObjectModel.Collection<CurrencyFormats> CurrencyFormats {
            get {
                return this._currencyFormats;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyFormatsSpecified {
            get {
                return (this.CurrencyFormats.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currencies", Namespace="")]
        public Currencies Currencies {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MiscPatterns> _miscPatterns ;
        
        [System.Xml.Serialization.XmlElementAttribute("miscPatterns", Namespace="")]
        public System.Collections.ObjectModel.Collection<MiscPatterns> MiscPatterns {
            get {
                return this._miscPatterns;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MiscPatternsSpecified {
            get {
                return (this.MiscPatterns.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MinimalPairs> _minimalPairs ;
        
        [System.Xml.Serialization.XmlElementAttribute("minimalPairs", Namespace="")]
        public System.Collections.ObjectModel.Collection<MinimalPairs> MinimalPairs {
            get {
                return this._minimalPairs;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimalPairsSpecified {
            get {
                return (this.MinimalPairs.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special ;
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public NumbersDraft DraftValue {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<NumbersDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<NumbersDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get; set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("defaultNumberingSystem", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("defaultNumberingSystem", Namespace="")]
    public class DefaultNumberingSystem {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DefaultNumberingSystemDraft DraftValue {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<DefaultNumberingSystemDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<DefaultNumberingSystemDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get; set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("otherNumberingSystems", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("otherNumberingSystems", Namespace="")]
    public class OtherNumberingSystems {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Native> _native ;
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("native", Namespace="")]
        public System.Collections.ObjectModel.Collection<Native> Native {
            get {
                return this._native;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NativeSpecified {
            get {
                return (this.Native.Count != 0);
            }
        }
        
        public OtherNumberingSystems() {
            this._native = new System.Collections.ObjectModel.Collection<Native>();
            this._traditional = new System.Collections.ObjectModel.Collection<Traditional>();
            this._finance = new System.Collections.ObjectModel.Collection<Finance>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Traditional> _traditional ;
        
        [System.Xml.Serialization.XmlElementAttribute("traditional", Namespace="")]
        public System.Collections.ObjectModel.Collection<Traditional> Traditional {
            get {
                return this._traditional;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TraditionalSpecified {
            get {
                return (this.Traditional.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Finance> _finance ;
        
        [System.Xml.Serialization.XmlElementAttribute("finance", Namespace="")]
        public System.Collections.ObjectModel.Collection<Finance> Finance {
            get {
                return this._finance;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinanceSpecified {
            get {
                return (this.Finance.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special ;
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public OtherNumberingSystemsDraft DraftValue {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<OtherNumberingSystemsDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<OtherNumberingSystemsDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("native", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("native", Namespace="")]
    public class Native {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public NativeDraft DraftValue {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<NativeDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<NativeDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("traditional", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("traditional", Namespace="")]
    public class Traditional {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public TraditionalDraft DraftValue {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TraditionalDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<TraditionalDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("finance", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("finance", Namespace="")]
    public class Finance {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public FinanceDraft DraftValue {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<FinanceDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<FinanceDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("minimumGroupingDigits", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("minimumGroupingDigits", Namespace="")]
    public class MinimumGroupingDigits {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MinimumGroupingDigitsDraft DraftValue {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<MinimumGroupingDigitsDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<MinimumGroupingDigitsDraft>);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get; set;
        }
    }
}
