namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("unitPreferences", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("unitPreferences", Namespace="")]
    public class UnitPreferences {
        
        private System.Collections.ObjectModel.Collection<UnitPreference> _unitPreference;
        
        [System.Xml.Serialization.XmlElementAttribute("unitPreference")]
        public System.Collections.ObjectModel.Collection<UnitPreference> UnitPreference {
            get {
                return this._unitPreference;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPreferenceSpecified {
            get {
                return (this.UnitPreference.Count != 0);
            }
        }
        
        public UnitPreferences() {
            this._unitPreference = new System.Collections.ObjectModel.Collection<UnitPreference>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("category", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Category { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("usage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Usage { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("scope", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public UnitPreferencesScope ScopeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ScopeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<UnitPreferencesScope> Scope {
            get {
                if ((this.ScopeValueSpecified == true)) {
                    return new System.Nullable<UnitPreferencesScope>(this.ScopeValue);
                }
                else {
                    return new System.Nullable<UnitPreferencesScope>();
                }
            }
            set {
                this.ScopeValue = value.GetValueOrDefault();
                this.ScopeValueSpecified = value.HasValue;
            }
        }
    }
}
