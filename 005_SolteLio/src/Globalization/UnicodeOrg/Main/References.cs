namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("references",  Namespace="")]
    [XmlTypeAttribute("references",  Namespace="", AnonymousType=true)]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class References {
        
        [XmlIgnore]
        private Collection<Reference> _reference;
        
        public References() {
            _reference = new Collection<Reference>();
        }
        
        [XmlElement("reference", Namespace="")]
        public Collection<Reference> Reference {
            get { return _reference; } 
        }
        
        [XmlIgnore]
        public bool ReferenceSpecified {
            get { return (this.Reference.Count != 0); }
        }
    }
}
