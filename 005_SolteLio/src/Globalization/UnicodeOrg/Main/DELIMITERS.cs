namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="delimiters", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("delimiters", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class Delimiters {
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<QuotationStart> _quotationStart;
        
        [System.Xml.Serialization.XmlElementAttribute("quotationStart", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuotationStart> QuotationStart {
            get {
                return this._quotationStart;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotationStartSpecified {
            get {
                return (this.QuotationStart.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<QuotationEnd> _quotationEnd;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AlternateQuotationStart> _alternateQuotationStart;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AlternateQuotationEnd> _alternateQuotationEnd;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        public Delimiters() {
            this._quotationStart = new System.Collections.ObjectModel.Collection<QuotationStart>();
            this._quotationEnd = new System.Collections.ObjectModel.Collection<QuotationEnd>();
            this._alternateQuotationStart = new System.Collections.ObjectModel.Collection<AlternateQuotationStart>();
            this._alternateQuotationEnd = new System.Collections.ObjectModel.Collection<AlternateQuotationEnd>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quotationEnd", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuotationEnd> QuotationEnd {
            get {
                return this._quotationEnd;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotationEndSpecified {
            get {
                return (this.QuotationEnd.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alternateQuotationStart", Namespace="")]
        public System.Collections.ObjectModel.Collection<AlternateQuotationStart> AlternateQuotationStart {
            get {
                return this._alternateQuotationStart;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlternateQuotationStartSpecified {
            get {
                return (this.AlternateQuotationStart.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alternateQuotationEnd", Namespace="")]
        public System.Collections.ObjectModel.Collection<AlternateQuotationEnd> AlternateQuotationEnd {
            get {
                return this._alternateQuotationEnd;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlternateQuotationEndSpecified {
            get {
                return (this.AlternateQuotationEnd.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DelimitersDraft DraftValue {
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
        public System.Nullable<DelimitersDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<DelimitersDraft>);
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
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="quotationStart", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("quotationStart", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class QuotationStart {
        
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

        public QuotationStart() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public QuotationStartDraft DraftValue {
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
        public System.Nullable<QuotationStartDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<QuotationStartDraft>);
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
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="quotationEnd", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("quotationEnd", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class QuotationEnd {
        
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

        public QuotationEnd() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public QuotationEndDraft DraftValue {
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
        public System.Nullable<QuotationEndDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<QuotationEndDraft>);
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
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="alternateQuotationStart", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("alternateQuotationStart", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class AlternateQuotationStart {
        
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

        public AlternateQuotationStart() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public AlternateQuotationStartDraft DraftValue {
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
        public System.Nullable<AlternateQuotationStartDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<AlternateQuotationStartDraft>);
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
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="alternateQuotationEnd", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("alternateQuotationEnd", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class AlternateQuotationEnd {
        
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

        public AlternateQuotationEnd() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public AlternateQuotationEndDraft DraftValue {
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
        public System.Nullable<AlternateQuotationEndDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(System.Nullable<AlternateQuotationEndDraft>);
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
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get;
            set;
        }
    }
}
