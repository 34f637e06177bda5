namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("casingData",  Namespace="")]
    [XmlTypeAttribute("casingData",  Namespace="", AnonymousType=true)]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CasingData {
        
        [XmlIgnore]
        private Collection<CasingItem> _casingItem;
        
        [XmlIgnore]
        private Collection<Special> _special;
        
        public CasingData() {
            _casingItem = new Collection<CasingItem>();
            _special = new Collection<Special>();
        }
        
        [XmlElement("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        [XmlElement("casingItem", Namespace="")]
        public Collection<CasingItem> CasingItem {
            get { return _casingItem; } 
        }
        
        [XmlIgnore]
        public bool CasingItemSpecified {
            get { return (this.CasingItem.Count != 0); }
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
