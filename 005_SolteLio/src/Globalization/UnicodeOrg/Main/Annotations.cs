namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("annotations",  Namespace="")]
    [XmlTypeAttribute("annotations",  Namespace="", AnonymousType=true)]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Annotations {
        
        [XmlIgnore]
        private Collection<Annotation> _annotation;
        
        [XmlIgnore]
        private Collection<Special> _special;
        
        public Annotations() {
            _annotation = new Collection<Annotation>();
            _special = new Collection<Special>();
        }
        
        [XmlElement("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        [XmlElement("annotation", Namespace="")]
        public Collection<Annotation> Annotation {
            get { return _annotation; } 
        }
        
        [XmlIgnore]
        public bool AnnotationSpecified {
            get { return (this.Annotation.Count != 0); }
        }
        
        [XmlElement("special", Namespace="")]
        public Collection<Special> Special {
            get { return _special; } 
        }
        
        [XmlIgnore]
        public bool SpecialSpecified {
            get { return (this.Special.Count != 0); }
        }
    }
}
