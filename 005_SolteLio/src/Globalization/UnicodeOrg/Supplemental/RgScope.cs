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
    [XmlTypeAttribute("rgScope", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("rgScope", Namespace="")]
    public class RgScope {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<RgPath> _rgPath;
        
        public RgScope() {
            this._rgPath = new System.Collections.ObjectModel.Collection<RgPath>();
        }
        
        [XmlElementAttribute("rgPath", Namespace="")]
        public System.Collections.ObjectModel.Collection<RgPath> RgPath {
            get {
                return this._rgPath;
            }
        }
        
        [XmlIgnore()]
        public bool RgPathSpecified {
            get {
                return (this.RgPath.Count != 0);
            }
        }
    }
}
