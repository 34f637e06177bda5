namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("unitPreferenceData", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("unitPreferenceData", Namespace="")]
    public class UnitPreferenceData {
        
        private System.Collections.ObjectModel.Collection<UnitPreferences> _unitPreferences;
        
        [System.Xml.Serialization.XmlElementAttribute("unitPreferences")]
        public System.Collections.ObjectModel.Collection<UnitPreferences> UnitPreferences {
            get {
                return this._unitPreferences;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPreferencesSpecified {
            get {
                return (this.UnitPreferences.Count != 0);
            }
        }
        
        public UnitPreferenceData() {
            this._unitPreferences = new System.Collections.ObjectModel.Collection<UnitPreferences>();
        }
    }
}
