namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("localeDisplayNames", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("localeDisplayNames", Namespace="")]
    public class LocaleDisplayNames {
        
        private Alias aliasField;
        
        private LocaleDisplayPattern localeDisplayPatternField;
        
        private Languages languagesField;
        
        private Scripts scriptsField;
        
        private Territories territoriesField;
        
        private Subdivisions subdivisionsField;
        
        private Variants variantsField;
        
        private Keys keysField;
        
        private Types typesField;
        
        private TransformNames transformNamesField;
        
        private MeasurementSystemNames measurementSystemNamesField;
        
        private CodePatterns codePatternsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        private LocaleDisplayNamesDraft draftField;
        
        private bool draftFieldSpecified;
        
        public LocaleDisplayNames() {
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
        [System.Xml.Serialization.XmlElementAttribute("localeDisplayPattern", Namespace="")]
        public LocaleDisplayPattern LocaleDisplayPattern {
            get {
                return this.localeDisplayPatternField;
            }
            set {
                this.localeDisplayPatternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("languages", Namespace="")]
        public Languages Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scripts", Namespace="")]
        public Scripts Scripts {
            get {
                return this.scriptsField;
            }
            set {
                this.scriptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("territories", Namespace="")]
        public Territories Territories {
            get {
                return this.territoriesField;
            }
            set {
                this.territoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subdivisions", Namespace="")]
        public Subdivisions Subdivisions {
            get {
                return this.subdivisionsField;
            }
            set {
                this.subdivisionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variants", Namespace="")]
        public Variants Variants {
            get {
                return this.variantsField;
            }
            set {
                this.variantsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("keys", Namespace="")]
        public Keys Keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("types", Namespace="")]
        public Types Types {
            get {
                return this.typesField;
            }
            set {
                this.typesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transformNames", Namespace="")]
        public TransformNames TransformNames {
            get {
                return this.transformNamesField;
            }
            set {
                this.transformNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("measurementSystemNames", Namespace="")]
        public MeasurementSystemNames MeasurementSystemNames {
            get {
                return this.measurementSystemNamesField;
            }
            set {
                this.measurementSystemNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("codePatterns", Namespace="")]
        public CodePatterns CodePatterns {
            get {
                return this.codePatternsField;
            }
            set {
                this.codePatternsField = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public LocaleDisplayNamesDraft DraftValue {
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
        public System.Nullable<LocaleDisplayNamesDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return new System.Nullable<LocaleDisplayNamesDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
}
