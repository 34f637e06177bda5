namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("plurals", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("plurals", Namespace="")]
    public class Plurals {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PluralRules> _pluralRules;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PluralRanges> _pluralRanges;

        public Plurals() {
            this._pluralRules = new System.Collections.ObjectModel.Collection<PluralRules>();
            this._pluralRanges = new System.Collections.ObjectModel.Collection<PluralRanges>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pluralRules", Namespace="")]
        public System.Collections.ObjectModel.Collection<PluralRules> PluralRules {
            get {
                return this._pluralRules;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluralRulesSpecified {
            get {
                return this.PluralRules.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pluralRanges", Namespace="")]
        public System.Collections.ObjectModel.Collection<PluralRanges> PluralRanges {
            get {
                return this._pluralRanges;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluralRangesSpecified {
            get {
                return this.PluralRanges.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralsType TypeValue {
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
        public System.Nullable<PluralsType> Type {
            get {
                if (TypeValueSpecified) {
                    return new System.Nullable<PluralsType>(TypeValue);
                }
                return new System.Nullable<PluralsType>();
            }
            set {
                TypeValue = value.GetValueOrDefault();
                TypeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralsDraft DraftValue {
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
        public System.Nullable<PluralsDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<PluralsDraft>(DraftValue);
                }
                return new System.Nullable<PluralsDraft>();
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
    [System.Xml.Serialization.XmlTypeAttribute("pluralRules", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("pluralRules", Namespace="")]
    public class PluralRules {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PluralRule> _pluralRule;
        
        public PluralRules() {
            this._pluralRule = new System.Collections.ObjectModel.Collection<PluralRule>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pluralRule", Namespace="")]
        public System.Collections.ObjectModel.Collection<PluralRule> PluralRule {
            get {
                return this._pluralRule;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluralRuleSpecified {
            get {
                return this.PluralRule.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Locales {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralRulesDraft DraftValue {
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
        public System.Nullable<PluralRulesDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<PluralRulesDraft>(DraftValue);
                }
                return new System.Nullable<PluralRulesDraft>();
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
    [System.Xml.Serialization.XmlTypeAttribute("pluralRule", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("pluralRule", Namespace="")]
    public class PluralRule {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("count", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PluralRuleCount Count {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralRuleDraft DraftValue {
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
        public System.Nullable<PluralRuleDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<PluralRuleDraft>(DraftValue);
                }
                return new System.Nullable<PluralRuleDraft>();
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
    [System.Xml.Serialization.XmlTypeAttribute("pluralRanges", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("pluralRanges", Namespace="")]
    public class PluralRanges {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PluralRange> _pluralRange;
        
        public PluralRanges() {
            this._pluralRange = new System.Collections.ObjectModel.Collection<PluralRange>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pluralRange", Namespace="")]
        public System.Collections.ObjectModel.Collection<PluralRange> PluralRange {
            get {
                return this._pluralRange;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluralRangeSpecified {
            get {
                return this.PluralRange.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Locales {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralRangesDraft DraftValue {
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
        public System.Nullable<PluralRangesDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<PluralRangesDraft>(DraftValue);
                }
                return new System.Nullable<PluralRangesDraft>();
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
    [System.Xml.Serialization.XmlTypeAttribute("pluralRange", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("pluralRange", Namespace="")]
    public class PluralRange {
        [System.Xml.Serialization.XmlAttributeAttribute("start", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralRangeStart StartValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StartValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<PluralRangeStart> Start {
            get {
                if (StartValueSpecified) {
                    return new System.Nullable<PluralRangeStart>(StartValue);
                }
                return new System.Nullable<PluralRangeStart>();
            }
            set {
                StartValue = value.GetValueOrDefault();
                StartValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("end", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralRangeEnd EndValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EndValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<PluralRangeEnd> End {
            get {
                if (EndValueSpecified) {
                    return new System.Nullable<PluralRangeEnd>(EndValue);
                }
                return new System.Nullable<PluralRangeEnd>();
            }
            set {
                EndValue = value.GetValueOrDefault();
                EndValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PluralRangeResult Result {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PluralRangeDraft DraftValue {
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
        public System.Nullable<PluralRangeDraft> Draft {
            get {
                if (DraftValueSpecified) {
                    return new System.Nullable<PluralRangeDraft>(DraftValue);
                }
                return new System.Nullable<PluralRangeDraft>();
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
}
