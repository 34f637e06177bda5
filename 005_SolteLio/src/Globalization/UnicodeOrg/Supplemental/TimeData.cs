namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("timeData", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("timeData", Namespace="")]
    public class TimeData {
        
        private System.Collections.ObjectModel.Collection<Hours> _hours;
        
        [System.Xml.Serialization.XmlElementAttribute("hours")]
        public System.Collections.ObjectModel.Collection<Hours> Hours {
            get {
                return this._hours;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursSpecified {
            get {
                return (this.Hours.Count != 0);
            }
        }
        
        public TimeData() {
            this._hours = new System.Collections.ObjectModel.Collection<Hours>();
        }
    }
}
