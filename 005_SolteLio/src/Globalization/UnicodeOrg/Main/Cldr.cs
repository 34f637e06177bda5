namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("collations", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("collations", Namespace="")]
    public class Collations {
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Collation> _collation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("defaultCollation", Namespace="")]
        public DefaultCollation DefaultCollation {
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
        
        public Collations() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._collation = new System.Collections.ObjectModel.Collection<Collation>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("collation", Namespace="")]
        public System.Collections.ObjectModel.Collection<Collation> Collation {
            get {
                return this._collation;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollationSpecified {
            get {
                return (this.Collation.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKEN")]
        public string Version {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CollationsDraft DraftValue {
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
        public CollationsDraft? Draft {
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

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("defaultCollation", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("defaultCollation", Namespace="")]
    public class DefaultCollation {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DefaultCollationDraft DraftValue {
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
        public DefaultCollationDraft? Draft {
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

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("collation", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("collation", Namespace="")]
    public class Collation {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Import> _import;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _suppress_Contractions;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _optimize;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CollationDocument> _cr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _type;
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("base", Namespace="")]
        public Base Base {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("import", Namespace="")]
        public System.Collections.ObjectModel.Collection<Import> Import {
            get {
                return this._import;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImportSpecified {
            get {
                return (this.Import.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("settings", Namespace="")]
        public Settings Settings {
            get;
            set;
        }

        [System.Xml.Serialization.XmlArrayAttribute("suppress_contractions", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Suppress_Contractions {
            get {
                return this._suppress_Contractions;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Suppress_ContractionsSpecified {
            get {
                return (this.Suppress_Contractions.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("optimize", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Optimize {
            get {
                return this._optimize;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptimizeSpecified {
            get {
                return (this.Optimize.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("cr", Namespace="")]
        public System.Collections.ObjectModel.Collection<CollationDocument> Cr {
            get {
                return this._cr;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrSpecified {
            get {
                return (this.Cr.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rules", Namespace="")]
        public Rules Rules {
            get;
            set;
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
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKEN")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("visibility", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CollationVisibility VisibilityValue {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool VisibilityValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CollationVisibility? Visibility {
            get {
                if ((this.VisibilityValueSpecified == true)) {
                    return this.VisibilityValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.VisibilityValue = value.GetValueOrDefault();
                this.VisibilityValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CollationDraft DraftValue {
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
        public CollationDraft? Draft {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string ValidSubLocales {
            get;
            set;
        }
        
        public Collation() {
            this._import = new System.Collections.ObjectModel.Collection<Import>();
            this._suppress_Contractions = new System.Collections.ObjectModel.Collection<CodePoint>();
            this._optimize = new System.Collections.ObjectModel.Collection<CodePoint>();
            this._cr = new System.Collections.ObjectModel.Collection<CollationDocument>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
            this._type = "standard";
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("base", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("base", Namespace="")]
    public class Base {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public Special Special {
            get;
            set;
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("import", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("import", Namespace="")]
    public class Import {
        [System.Xml.Serialization.XmlAttributeAttribute("source", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Source {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Type {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ImportDraft DraftValue {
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
        public ImportDraft? Draft {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("settings", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("settings", Namespace="")]
    public class Settings {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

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
        
        public Settings() {
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("strength", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsStrength StrengthValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StrengthValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsStrength? Strength {
            get {
                if ((this.StrengthValueSpecified == true)) {
                    return this.StrengthValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.StrengthValue = value.GetValueOrDefault();
                this.StrengthValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("alternate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsAlternate AlternateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AlternateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsAlternate? Alternate {
            get {
                if ((this.AlternateValueSpecified == true)) {
                    return this.AlternateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AlternateValue = value.GetValueOrDefault();
                this.AlternateValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("backwards", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsBackwards BackwardsValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool BackwardsValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsBackwards? Backwards {
            get {
                if ((this.BackwardsValueSpecified == true)) {
                    return this.BackwardsValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.BackwardsValue = value.GetValueOrDefault();
                this.BackwardsValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("normalization", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsNormalization NormalizationValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool NormalizationValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsNormalization? Normalization {
            get {
                if ((this.NormalizationValueSpecified == true)) {
                    return this.NormalizationValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.NormalizationValue = value.GetValueOrDefault();
                this.NormalizationValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("caseLevel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsCaseLevel CaseLevelValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CaseLevelValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsCaseLevel? CaseLevel {
            get {
                if ((this.CaseLevelValueSpecified == true)) {
                    return this.CaseLevelValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.CaseLevelValue = value.GetValueOrDefault();
                this.CaseLevelValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("caseFirst", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsCaseFirst CaseFirstValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CaseFirstValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsCaseFirst? CaseFirst {
            get {
                if ((this.CaseFirstValueSpecified == true)) {
                    return this.CaseFirstValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.CaseFirstValue = value.GetValueOrDefault();
                this.CaseFirstValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("hiraganaQuarternary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsHiraganaQuarternary HiraganaQuarternaryValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HiraganaQuarternaryValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsHiraganaQuarternary? HiraganaQuarternary {
            get {
                if ((this.HiraganaQuarternaryValueSpecified == true)) {
                    return this.HiraganaQuarternaryValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HiraganaQuarternaryValue = value.GetValueOrDefault();
                this.HiraganaQuarternaryValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("hiraganaQuaternary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsHiraganaQuaternary HiraganaQuaternaryValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HiraganaQuaternaryValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsHiraganaQuaternary? HiraganaQuaternary {
            get {
                if ((this.HiraganaQuaternaryValueSpecified == true)) {
                    return this.HiraganaQuaternaryValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HiraganaQuaternaryValue = value.GetValueOrDefault();
                this.HiraganaQuaternaryValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("maxVariable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsMaxVariable MaxVariableValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool MaxVariableValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsMaxVariable? MaxVariable {
            get {
                if ((this.MaxVariableValueSpecified == true)) {
                    return this.MaxVariableValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.MaxVariableValue = value.GetValueOrDefault();
                this.MaxVariableValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("numeric", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsNumeric NumericValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool NumericValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsNumeric? Numeric {
            get {
                if ((this.NumericValueSpecified == true)) {
                    return this.NumericValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.NumericValue = value.GetValueOrDefault();
                this.NumericValueSpecified = value.HasValue;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("private", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsPrivate PrivateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PrivateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SettingsPrivate? Private {
            get {
                if ((this.PrivateValueSpecified == true)) {
                    return this.PrivateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PrivateValue = value.GetValueOrDefault();
                this.PrivateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("variableTop", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string VariableTop {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reorder", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Reorder {
            get;
            set;
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("suppress_contractions", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("suppress_contractions", Namespace="")]
    public class Suppress_Contractions {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _cp;

        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Cp {
            get {
                return this._cp;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpSpecified {
            get {
                return (this.Cp.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get;
            set;
        }

        public Suppress_Contractions() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("optimize", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("optimize", Namespace="")]
    public class Optimize {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _cp;

        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Cp {
            get {
                return this._cp;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpSpecified {
            get {
                return (this.Cp.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get;
            set;
        }

        public Optimize() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }
    }
}
