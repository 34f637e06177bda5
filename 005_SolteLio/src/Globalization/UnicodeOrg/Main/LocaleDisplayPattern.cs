namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("localeDisplayPattern", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("localeDisplayPattern", Namespace="")]
    public class LocaleDisplayPattern {
        
        private Alias aliasField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LocalePattern> _localePattern;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LocaleSeparator> _localeSeparator;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LocaleKeyTypePattern> _localeKeyTypePattern;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        private string[] altField;
        
        private LocaleDisplayPatternDraft draftField;
        
        private bool draftFieldSpecified;
        
        private string referencesField;
        
        public LocaleDisplayPattern() {
            this._localePattern = new System.Collections.ObjectModel.Collection<LocalePattern>();
            this._localeSeparator = new System.Collections.ObjectModel.Collection<LocaleSeparator>();
            this._localeKeyTypePattern = new System.Collections.ObjectModel.Collection<LocaleKeyTypePattern>();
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
        [System.Xml.Serialization.XmlElementAttribute("localePattern", Namespace="")]
        public System.Collections.ObjectModel.Collection<LocalePattern> LocalePattern {
            get {
                return this._localePattern;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalePatternSpecified {
            get {
                return (this.LocalePattern.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("localeSeparator", Namespace="")]
        public System.Collections.ObjectModel.Collection<LocaleSeparator> LocaleSeparator {
            get {
                return this._localeSeparator;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocaleSeparatorSpecified {
            get {
                return (this.LocaleSeparator.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("localeKeyTypePattern", Namespace="")]
        public System.Collections.ObjectModel.Collection<LocaleKeyTypePattern> LocaleKeyTypePattern {
            get {
                return this._localeKeyTypePattern;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocaleKeyTypePatternSpecified {
            get {
                return (this.LocaleKeyTypePattern.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        public LocaleDisplayPatternDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftFieldSpecified;
            }
            set {
                this.draftFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<LocaleDisplayPatternDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return new System.Nullable<LocaleDisplayPatternDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
    }
}
