using System;
using System.Collections.Generic;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currency", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currency", Namespace="")]    
    public class Currency {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pattern", Namespace="")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Pattern> _pattern;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _type = "standard";

        public Currency() {
            this._pattern = new System.Collections.ObjectModel.Collection<Pattern>();
            this._displayName = new System.Collections.ObjectModel.Collection<DisplayName>();
            this._symbol = new System.Collections.ObjectModel.Collection<Symbol>();
            this._decimal = new System.Collections.ObjectModel.Collection<Decimal>();
            this._group = new System.Collections.ObjectModel.Collection<Group>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("displayName", Namespace="")]
        public System.Collections.ObjectModel.Collection<DisplayName> DisplayName {
            get {
                return this._displayName;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayNameSpecified {
            get {
                return (this.DisplayName.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("symbol", Namespace="")]
        public System.Collections.ObjectModel.Collection<Symbol> Symbol {
            get {
                return this._symbol;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SymbolSpecified {
            get {
                return (this.Symbol.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("decimal", Namespace="")]
        public System.Collections.ObjectModel.Collection<Decimal> Decimal {
            get {
                return this._decimal;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalSpecified {
            get {
                return (this.Decimal.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("group", Namespace="")]
        public System.Collections.ObjectModel.Collection<Group> Group {
            get {
                return this._group;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupSpecified {
            get {
                return (this.Group.Count != 0);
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DisplayName> _displayName;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Symbol> _symbol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Decimal> _decimal;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Group> _group;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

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
        public CurrencyDraft DraftValue {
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
        public CurrencyDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    [System.Xml.Serialization.XmlTypeAttribute("symbol", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("symbol", Namespace="")]    
    public class Symbol {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("choice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SymbolChoice ChoiceValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ChoiceValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SymbolChoice? Choice {
            get {
                if ((this.ChoiceValueSpecified == true)) {
                    return this.ChoiceValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ChoiceValue = value.GetValueOrDefault();
                this.ChoiceValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SymbolDraft DraftValue {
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
        public SymbolDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    [System.Xml.Serialization.XmlTypeAttribute("miscPatterns", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("miscPatterns", Namespace="")]    
    public class MiscPatterns {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("default", Namespace="")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;

        public MiscPatterns() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._pattern = new System.Collections.ObjectModel.Collection<Pattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pattern", Namespace="")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Pattern> _pattern;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MiscPatternsDraft DraftValue {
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
        public MiscPatternsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string NumberSystem {
            get;
            set;
        }
    }    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("minimalPairs", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("minimalPairs", Namespace="")]
    public class MinimalPairs {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pluralMinimalPairs", Namespace="")]
        public System.Collections.ObjectModel.Collection<PluralMinimalPairs> PluralMinimalPairs {
            get {
                return this._pluralMinimalPairs;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluralMinimalPairsSpecified {
            get {
                return (this.PluralMinimalPairs.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PluralMinimalPairs> _pluralMinimalPairs;

        public MinimalPairs() {
            this._pluralMinimalPairs = new System.Collections.ObjectModel.Collection<PluralMinimalPairs>();
            this._ordinalMinimalPairs = new System.Collections.ObjectModel.Collection<OrdinalMinimalPairs>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ordinalMinimalPairs", Namespace="")]
        public System.Collections.ObjectModel.Collection<OrdinalMinimalPairs> OrdinalMinimalPairs {
            get {
                return this._ordinalMinimalPairs;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrdinalMinimalPairsSpecified {
            get {
                return (this.OrdinalMinimalPairs.Count != 0);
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrdinalMinimalPairs> _ordinalMinimalPairs;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MinimalPairsDraft DraftValue {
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
        public MinimalPairsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    }    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("pluralMinimalPairs", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("pluralMinimalPairs", Namespace="")]    
    public class PluralMinimalPairs {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("count", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Count {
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
        public PluralMinimalPairsDraft DraftValue {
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
        public PluralMinimalPairsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    }    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ordinalMinimalPairs", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("ordinalMinimalPairs", Namespace="")]    
    public class OrdinalMinimalPairs {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ordinal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Ordinal {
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
        public OrdinalMinimalPairsDraft DraftValue {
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
        public OrdinalMinimalPairsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    }    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("units", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("units", Namespace="")]    
    public class Units {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("unit", Namespace="")]
        public System.Collections.ObjectModel.Collection<Unit> Unit {
            get {
                return this._unit;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitSpecified {
            get {
                return (this.Unit.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Unit> _unit;

        public Units() {
            this._unit = new System.Collections.ObjectModel.Collection<Unit>();
            this._unitLength = new System.Collections.ObjectModel.Collection<UnitLength>();
            this._durationUnit = new System.Collections.ObjectModel.Collection<DurationUnit>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("unitLength", Namespace="")]
        public System.Collections.ObjectModel.Collection<UnitLength> UnitLength {
            get {
                return this._unitLength;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitLengthSpecified {
            get {
                return (this.UnitLength.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<UnitLength> _unitLength;
        
        [System.Xml.Serialization.XmlElementAttribute("durationUnit", Namespace="")]
        public System.Collections.ObjectModel.Collection<DurationUnit> DurationUnit {
            get {
                return this._durationUnit;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationUnitSpecified {
            get {
                return (this.DurationUnit.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DurationUnit> _durationUnit;
        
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public UnitsDraft DraftValue {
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
        public UnitsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    [System.Xml.Serialization.XmlTypeAttribute("unit", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("unit", Namespace="")]    
    public class Unit {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("displayName", Namespace="")]
        public System.Collections.ObjectModel.Collection<DisplayName> DisplayName {
            get {
                return this._displayName;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayNameSpecified {
            get {
                return (this.DisplayName.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DisplayName> _displayName;

        public Unit() {
            this._displayName = new System.Collections.ObjectModel.Collection<DisplayName>();
            this._unitPattern = new System.Collections.ObjectModel.Collection<UnitPattern>();
            this._perUnitPattern = new System.Collections.ObjectModel.Collection<PerUnitPattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("unitPattern", Namespace="")]
        public System.Collections.ObjectModel.Collection<UnitPattern> UnitPattern {
            get {
                return this._unitPattern;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPatternSpecified {
            get {
                return (this.UnitPattern.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<UnitPattern> _unitPattern;
        
        [System.Xml.Serialization.XmlElementAttribute("perUnitPattern", Namespace="")]
        public System.Collections.ObjectModel.Collection<PerUnitPattern> PerUnitPattern {
            get {
                return this._perUnitPattern;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PerUnitPatternSpecified {
            get {
                return (this.PerUnitPattern.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PerUnitPattern> _perUnitPattern;
        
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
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
        public UnitDraft DraftValue {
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
        public UnitDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    [System.Xml.Serialization.XmlTypeAttribute("perUnitPattern", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("perUnitPattern", Namespace="")]    
    public class PerUnitPattern {
        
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
        public PerUnitPatternDraft DraftValue {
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
        public PerUnitPatternDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
}
