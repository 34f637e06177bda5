namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("languageGroups", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("languageGroups", Namespace="")]
    public class LanguageGroups {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<LanguageGroup> _languageGroup;
        
        public LanguageGroups() {
            this._languageGroup = new System.Collections.ObjectModel.Collection<LanguageGroup>();
        }
        
        [XmlElementAttribute("languageGroup", Namespace="")]
        public System.Collections.ObjectModel.Collection<LanguageGroup> LanguageGroup {
            get {
                return this._languageGroup;
            }
        }
        
        [XmlIgnore()]
        public bool LanguageGroupSpecified {
            get {
                return (this.LanguageGroup.Count != 0);
            }
        }
    }
}
