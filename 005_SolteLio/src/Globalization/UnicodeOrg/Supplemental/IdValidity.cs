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
    [XmlTypeAttribute("idValidity", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("idValidity", Namespace="")]
    public class IdValidity {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Id> _id;
        
        public IdValidity() {
            this._id = new System.Collections.ObjectModel.Collection<Id>();
        }
        
        [XmlElementAttribute("id", Namespace="")]
        public System.Collections.ObjectModel.Collection<Id> Id {
            get {
                return this._id;
            }
        }
        
        [XmlIgnore()]
        public bool IdSpecified {
            get {
                return (this.Id.Count != 0);
            }
        }
    }
}
