namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("percentFormatLength", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("percentFormatLength", Namespace="")]
    public class PercentFormatLength {
        
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        private System.Collections.ObjectModel.Collection<PercentFormat> _percentFormat;
        
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Alias Alias { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("default", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<Default> Default {
            get {
                return this._default;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return (this.Default.Count != 0);
            }
        }
        
        /// <remarks/>
        public PercentFormatLength() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._percentFormat = new System.Collections.ObjectModel.Collection<PercentFormat>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("percentFormat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<PercentFormat> PercentFormat {
            get {
                return this._percentFormat;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PercentFormatSpecified {
            get {
                return (this.PercentFormat.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("special", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return (this.Special.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PercentFormatLengthType TypeValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypeValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PercentFormatLengthType? Type {
            get {
                if ((this.TypeValueSpecified == true)) {
                    return this.TypeValue;
                }
                else {
                    return default(PercentFormatLengthType?);
                }
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PercentFormatLengthDraft DraftValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PercentFormatLengthDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(PercentFormatLengthDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Standard { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValidSubLocales { get; set; }
    }
}
