namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("suppressions",  Namespace="")]
    [XmlTypeAttribute("suppressions",  Namespace="", AnonymousType=true)]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Suppressions {
        
        [XmlIgnore]
        private Collection<Suppression> _suppression;
        
        [XmlIgnore]
        private Collection<Special> _special;
        
        public Suppressions() {
            _suppression = new Collection<Suppression>();
            _special = new Collection<Special>();
        }
        
        [XmlElement("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        [XmlElement("suppression", Namespace="")]
        public Collection<Suppression> Suppression {
            get { return _suppression; } 
        }
        
        [XmlIgnore]
        public bool SuppressionSpecified {
            get { return (this.Suppression.Count != 0); }
        }
        
        [XmlElement("special", Namespace="")]
        public Collection<Special> Special {
            get { return _special; } 
        }
        
        [XmlIgnore]
        public bool SpecialSpecified {
            get { return (this.Special.Count != 0); }
        }
        
        [XmlIgnore]
        private string _type = "standard";
        
        [DefaultValue("standard")]
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get { return _type; }
            set { _type = value; }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SuppressionsDraft DraftValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [XmlIgnore]
        public SuppressionsDraft? Draft {
            get { return DraftValueSpecified ? DraftValue : default(SuppressionsDraft?); }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
