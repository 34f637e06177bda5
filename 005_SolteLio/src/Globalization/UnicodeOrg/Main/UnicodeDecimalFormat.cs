namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Schema;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("exponential", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("exponential", Namespace="")]
    public class Exponential {
        
        private string textField;
        
        private string[] altField;
        
        private ExponentialDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        private string numberSystemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ExponentialDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ExponentialDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get {
                return this.numberSystemField;
            }
            set {
                this.numberSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("superscriptingExponent", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("superscriptingExponent", Namespace="")]
    public class SuperscriptingExponent {
        
        private string textField;
        
        private string[] altField;
        
        private SuperscriptingExponentDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SuperscriptingExponentDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SuperscriptingExponentDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("perMille", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("perMille", Namespace="")]
    public class PerMille {
        
        private string textField;
        
        private string[] altField;
        
        private PerMilleDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        private string numberSystemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PerMilleDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PerMilleDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get {
                return this.numberSystemField;
            }
            set {
                this.numberSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("infinity", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("infinity", Namespace="")]
    public class Infinity {
        
        private string textField;
        
        private string[] altField;
        
        private InfinityDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        private string numberSystemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public InfinityDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InfinityDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get {
                return this.numberSystemField;
            }
            set {
                this.numberSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("nan", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("nan", Namespace="")]
    public class Nan {
        
        private string textField;
        
        private string[] altField;
        
        private NanDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        private string numberSystemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public NanDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NanDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get {
                return this.numberSystemField;
            }
            set {
                this.numberSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyDecimal", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("currencyDecimal", Namespace="")]
    public class CurrencyDecimal {
        
        private string textField;
        
        private string[] altField;
        
        private CurrencyDecimalDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        private string numberSystemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CurrencyDecimalDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CurrencyDecimalDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get {
                return this.numberSystemField;
            }
            set {
                this.numberSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyGroup", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("currencyGroup", Namespace="")]
    public class CurrencyGroup {
        
        private string textField;
        
        private string[] altField;
        
        private CurrencyGroupDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        private string numberSystemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CurrencyGroupDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CurrencyGroupDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get {
                return this.numberSystemField;
            }
            set {
                this.numberSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("timeSeparator", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("timeSeparator", Namespace="")]
    public class TimeSeparator {
        
        private string textField;
        
        private string[] altField;
        
        private TimeSeparatorDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string referencesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public TimeSeparatorDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TimeSeparatorDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("decimalFormats", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("decimalFormats", Namespace="")]
    public class DecimalFormats {
        
        private Alias aliasField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DecimalFormatLength> _decimalFormatLength;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        private DecimalFormatsDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string validSubLocalesField;
        
        private string numberSystemField;
        
        public DecimalFormats() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._decimalFormatLength = new System.Collections.ObjectModel.Collection<DecimalFormatLength>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        /// <remarks/>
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
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("decimalFormatLength", Namespace="")]
        public System.Collections.ObjectModel.Collection<DecimalFormatLength> DecimalFormatLength {
            get {
                return this._decimalFormatLength;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalFormatLengthSpecified {
            get {
                return (this.DecimalFormatLength.Count != 0);
            }
        }
        /// <remarks/>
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DecimalFormatsDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DecimalFormatsDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValidSubLocales {
            get {
                return this.validSubLocalesField;
            }
            set {
                this.validSubLocalesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get {
                return this.numberSystemField;
            }
            set {
                this.numberSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("decimalFormatLength", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("decimalFormatLength", Namespace="")]
    public class DecimalFormatLength {
        
        private Alias aliasField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DecimalFormat> _decimalFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        private DecimalFormatLengthType typeValueField;
        
        private bool typeValueFieldSpecified;
        
        private string[] altField;
        
        private DecimalFormatLengthDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string standardField;
        
        private string referencesField;
        
        private string validSubLocalesField;
        
        public DecimalFormatLength() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._decimalFormat = new System.Collections.ObjectModel.Collection<DecimalFormat>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        /// <remarks/>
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
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("decimalFormat", Namespace="")]
        public System.Collections.ObjectModel.Collection<DecimalFormat> DecimalFormat {
            get {
                return this._decimalFormat;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalFormatSpecified {
            get {
                return (this.DecimalFormat.Count != 0);
            }
        }
        /// <remarks/>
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DecimalFormatLengthType TypeValue {
            get {
                return this.typeValueField;
            }
            set {
                this.typeValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypeValueSpecified {
            get {
                return this.typeValueFieldSpecified;
            }
            set {
                this.typeValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DecimalFormatLengthType? Type {
            get {
                if ((this.TypeValueSpecified == true)) {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DecimalFormatLengthDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DecimalFormatLengthDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Standard {
            get {
                return this.standardField;
            }
            set {
                this.standardField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValidSubLocales {
            get {
                return this.validSubLocalesField;
            }
            set {
                this.validSubLocalesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("decimalFormat", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("decimalFormat", Namespace="")]
    public class DecimalFormat {
        
        private Alias aliasField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Pattern> _pattern;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _type = "standard";
        
        private string[] altField;
        
        private DecimalFormatDraft draftValueField;
        
        private bool draftValueFieldSpecified;
        
        private string standardField;
        
        private string referencesField;
        
        private string validSubLocalesField;
        
        public DecimalFormat() {
            this._pattern = new System.Collections.ObjectModel.Collection<Pattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        /// <remarks/>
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
        /// <remarks/>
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
        /// <remarks/>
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DecimalFormatDraft DraftValue {
            get {
                return this.draftValueField;
            }
            set {
                this.draftValueField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueFieldSpecified;
            }
            set {
                this.draftValueFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DecimalFormatDraft? Draft {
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
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Standard {
            get {
                return this.standardField;
            }
            set {
                this.standardField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValidSubLocales {
            get {
                return this.validSubLocalesField;
            }
            set {
                this.validSubLocalesField = value;
            }
        }
    }
}
