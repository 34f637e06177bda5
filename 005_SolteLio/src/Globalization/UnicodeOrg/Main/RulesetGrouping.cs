namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("rulesetGrouping",  Namespace="")]
    [XmlTypeAttribute("rulesetGrouping",  Namespace="", AnonymousType=true)]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RulesetGrouping {
        
        [XmlIgnore]
        private Collection<Ruleset> _ruleset;
        
        [XmlIgnore]
        private Collection<Special> _special;
        
        public RulesetGrouping() {
            _ruleset = new Collection<Ruleset>();
            _special = new Collection<Special>();
        }
        
        [XmlElement("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        [XmlElement("ruleset", Namespace="")]
        public Collection<Ruleset> Ruleset {
            get { return _ruleset; } 
        }
        
        [XmlIgnore]
        public bool RulesetSpecified {
            get { return (this.Ruleset.Count != 0); }
        }
        
        [XmlElement("special", Namespace="")]
        public Collection<Special> Special {
            get { return _special; } 
        }
        
        [XmlIgnore]
        public bool SpecialSpecified {
            get { return (this.Special.Count != 0); }
        }
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RulesetGroupingDraft DraftValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [XmlIgnore]
        public RulesetGroupingDraft? Draft {
            get { return DraftValueSpecified ? DraftValue : default(RulesetGroupingDraft?); }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
