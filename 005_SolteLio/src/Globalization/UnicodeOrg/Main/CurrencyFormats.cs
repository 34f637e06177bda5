namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyFormats", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currencyFormats", Namespace="")]
    public class CurrencyFormats {
        
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        private System.Collections.ObjectModel.Collection<CurrencySpacing> _currencySpacing;

        private System.Collections.ObjectModel.Collection<CurrencyFormatLength> _currencyFormatLength;

        private System.Collections.ObjectModel.Collection<UnitPattern> _unitPattern;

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
        public CurrencyFormats() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._currencySpacing = new System.Collections.ObjectModel.Collection<CurrencySpacing>();
            this._currencyFormatLength = new System.Collections.ObjectModel.Collection<CurrencyFormatLength>();
            this._unitPattern = new System.Collections.ObjectModel.Collection<UnitPattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("currencySpacing", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<CurrencySpacing> CurrencySpacing {
            get {
                return this._currencySpacing;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencySpacingSpecified {
            get {
                return (this.CurrencySpacing.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("currencyFormatLength", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<CurrencyFormatLength> CurrencyFormatLength {
            get {
                return this._currencyFormatLength;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyFormatLengthSpecified {
            get {
                return (this.CurrencyFormatLength.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unitPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<UnitPattern> UnitPattern {
            get {
                return this._unitPattern;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPatternSpecified {
            get {
                return (this.UnitPattern.Count != 0);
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
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CurrencyFormatsDraft DraftValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CurrencyFormatsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(CurrencyFormatsDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValidSubLocales { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numberSystem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem { get; set; }
    }
}
