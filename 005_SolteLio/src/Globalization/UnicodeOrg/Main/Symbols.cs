namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.ComponentModel;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("symbols", AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute("symbols", Namespace = "")]
    public class Symbols {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Decimal> _decimal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Group> _group;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<List> _list;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PercentSign> _percentSign;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<NativeZeroDigit> _nativeZeroDigit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PatternDigit> _patternDigit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PlusSign> _plusSign;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<MinusSign> _minusSign;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Exponential> _exponential;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<SuperscriptingExponent> _superscriptingExponent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PerMille> _perMille;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Infinity> _infinity;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Nan> _nan;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<CurrencyDecimal> _currencyDecimal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<CurrencyGroup> _currencyGroup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TimeSeparator> _timeSeparator;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElement("alias", Namespace = "")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElement("decimal", Namespace = "")]
        public Collection<Decimal> Decimal {
            get {
                return this._decimal;
            }
        }
        
        [XmlIgnore]
        public bool DecimalSpecified {
            get {
                return this.Decimal.Count != 0;
            }
        }
        
        public Symbols() {
            this._decimal = new Collection<Decimal>();
            this._group = new Collection<Group>();
            this._list = new Collection<List>();
            this._percentSign = new Collection<PercentSign>();
            this._nativeZeroDigit = new Collection<NativeZeroDigit>();
            this._patternDigit = new Collection<PatternDigit>();
            this._plusSign = new Collection<PlusSign>();
            this._minusSign = new Collection<MinusSign>();
            this._exponential = new Collection<Exponential>();
            this._superscriptingExponent = new Collection<SuperscriptingExponent>();
            this._perMille = new Collection<PerMille>();
            this._infinity = new Collection<Infinity>();
            this._nan = new Collection<Nan>();
            this._currencyDecimal = new Collection<CurrencyDecimal>();
            this._currencyGroup = new Collection<CurrencyGroup>();
            this._timeSeparator = new Collection<TimeSeparator>();
            this._special = new Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElement("group", Namespace = "")]
        public Collection<Group> Group {
            get {
                return this._group;
            }
        }
        
        [XmlIgnore]
        public bool GroupSpecified {
            get {
                return this.Group.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("list", Namespace = "")]
        public Collection<List> List {
            get {
                return this._list;
            }
        }
        
        [XmlIgnore]
        public bool ListSpecified {
            get {
                return this.List.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("percentSign", Namespace = "")]
        public Collection<PercentSign> PercentSign {
            get {
                return this._percentSign;
            }
        }
        
        [XmlIgnore]
        public bool PercentSignSpecified {
            get {
                return this.PercentSign.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("nativeZeroDigit", Namespace = "")]
        public Collection<NativeZeroDigit> NativeZeroDigit {
            get {
                return this._nativeZeroDigit;
            }
        }
        
        [XmlIgnore]
        public bool NativeZeroDigitSpecified {
            get {
                return this.NativeZeroDigit.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("patternDigit", Namespace = "")]
        public Collection<PatternDigit> PatternDigit {
            get {
                return this._patternDigit;
            }
        }
        
        [XmlIgnore]
        public bool PatternDigitSpecified {
            get {
                return this.PatternDigit.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("plusSign", Namespace = "")]
        public Collection<PlusSign> PlusSign {
            get {
                return this._plusSign;
            }
        }
        
        [XmlIgnore]
        public bool PlusSignSpecified {
            get {
                return this.PlusSign.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("minusSign", Namespace = "")]
        public Collection<MinusSign> MinusSign {
            get {
                return this._minusSign;
            }
        }
        
        [XmlIgnore]
        public bool MinusSignSpecified {
            get {
                return this.MinusSign.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("exponential", Namespace = "")]
        public Collection<Exponential> Exponential {
            get {
                return this._exponential;
            }
        }
        
        [XmlIgnore]
        public bool ExponentialSpecified {
            get {
                return this.Exponential.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("superscriptingExponent", Namespace = "")]
        public Collection<SuperscriptingExponent> SuperscriptingExponent {
            get {
                return this._superscriptingExponent;
            }
        }
        
        [XmlIgnore]
        public bool SuperscriptingExponentSpecified {
            get {
                return this.SuperscriptingExponent.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("perMille", Namespace = "")]
        public Collection<PerMille> PerMille {
            get {
                return this._perMille;
            }
        }
        
        [XmlIgnore]
        public bool PerMilleSpecified {
            get {
                return this.PerMille.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("infinity", Namespace = "")]
        public Collection<Infinity> Infinity {
            get {
                return this._infinity;
            }
        }
        
        [XmlIgnore]
        public bool InfinitySpecified {
            get {
                return this.Infinity.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("nan", Namespace = "")]
        public Collection<Nan> Nan {
            get {
                return this._nan;
            }
        }
        
        [XmlIgnore]
        public bool NanSpecified {
            get {
                return this.Nan.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("currencyDecimal", Namespace = "")]
        public Collection<CurrencyDecimal> CurrencyDecimal {
            get {
                return this._currencyDecimal;
            }
        }
        
        [XmlIgnore]
        public bool CurrencyDecimalSpecified {
            get {
                return this.CurrencyDecimal.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("currencyGroup", Namespace = "")]
        public Collection<CurrencyGroup> CurrencyGroup {
            get {
                return this._currencyGroup;
            }
        }
        
        [XmlIgnore]
        public bool CurrencyGroupSpecified {
            get {
                return this.CurrencyGroup.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("timeSeparator", Namespace = "")]
        public Collection<TimeSeparator> TimeSeparator {
            get {
                return this._timeSeparator;
            }
        }
        
        [XmlIgnore]
        public bool TimeSeparatorSpecified {
            get {
                return this.TimeSeparator.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElement("special", Namespace = "")]
        public Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        [XmlIgnore]
        public bool SpecialSpecified {
            get {
                return this.Special.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("alt", DataType = "NMTOKENS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Alt {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttribute("draft", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SymbolsDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SymbolsDraft? Draft {
            get {
                if ((DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                return null;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("standard", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttribute("references", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttribute("validSubLocales", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValidSubLocales {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttribute("numberSystem", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get;
            set;
        }
    }
}
