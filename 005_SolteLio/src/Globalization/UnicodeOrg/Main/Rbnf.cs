namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("rbnf",  Namespace="")]
    [XmlTypeAttribute("rbnf",  Namespace="", AnonymousType=true)]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Rbnf {
        
        [XmlIgnore]
        private Collection<RulesetGrouping> _rulesetGrouping;
        
        [XmlIgnore]
        private Collection<Special> _special;
        
        public Rbnf() {
            _rulesetGrouping = new Collection<RulesetGrouping>();
            _special = new Collection<Special>();
        }
        
        [XmlElement("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        [XmlElement("rulesetGrouping", Namespace="")]
        public Collection<RulesetGrouping> RulesetGrouping {
            get { return _rulesetGrouping; } 
        }
        
        [XmlIgnore]
        public bool RulesetGroupingSpecified {
            get { return (this.RulesetGrouping.Count != 0); }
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
