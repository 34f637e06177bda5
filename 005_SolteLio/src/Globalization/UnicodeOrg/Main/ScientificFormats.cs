namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("scientificFormats", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("scientificFormats", Namespace="")]
    public class ScientificFormats {
        
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        private System.Collections.ObjectModel.Collection<ScientificFormatLength> _scientificFormatLength;
        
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
        public ScientificFormats() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._scientificFormatLength = new System.Collections.ObjectModel.Collection<ScientificFormatLength>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scientificFormatLength", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<ScientificFormatLength> ScientificFormatLength {
            get {
                return this._scientificFormatLength;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScientificFormatLengthSpecified {
            get {
                return (this.ScientificFormatLength.Count != 0);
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
        public ScientificFormatsDraft DraftValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ScientificFormatsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(ScientificFormatsDraft?);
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
