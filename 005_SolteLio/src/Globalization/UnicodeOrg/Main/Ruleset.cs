namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("ruleset",  Namespace="")]
    [XmlTypeAttribute("ruleset",  Namespace="", AnonymousType=true)]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Ruleset {
        
        [XmlIgnore]
        private Collection<Rbnfrule> _rbnfrule;
        
        [XmlIgnore]
        private Collection<Special> _special;
        
        public Ruleset() {
            _rbnfrule = new Collection<Rbnfrule>();
            _special = new Collection<Special>();
        }
        
        [XmlElement("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        [XmlElement("rbnfrule", Namespace="")]
        public Collection<Rbnfrule> Rbnfrule {
            get { return _rbnfrule; } 
        }
        
        [XmlIgnore]
        public bool RbnfruleSpecified {
            get { return (this.Rbnfrule.Count != 0); }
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
        
        [XmlAttribute("access", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RulesetAccess AccessValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AccessValueSpecified { get; set; }
        
        [XmlIgnore]
        public RulesetAccess? Access {
            get { return AccessValueSpecified ? AccessValue : default(RulesetAccess?); }
            set {
                AccessValue = value.GetValueOrDefault();
                AccessValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("allowsParsing", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RulesetAllowsParsing AllowsParsingValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AllowsParsingValueSpecified { get; set; }
        
        [XmlIgnore]
        public RulesetAllowsParsing? AllowsParsing {
            get { return AllowsParsingValueSpecified ? AllowsParsingValue : default(RulesetAllowsParsing?); }
            set {
                AllowsParsingValue = value.GetValueOrDefault();
                AllowsParsingValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RulesetDraft DraftValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [XmlIgnore]
        public RulesetDraft? Draft {
            get { return DraftValueSpecified ? DraftValue : default(RulesetDraft?); }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
