namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("special", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("special", Namespace="")]
    public class Special {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<XmlElement> _any;
        
        private string _text;
        
        [XmlAnyElementAttribute]
        public System.Collections.ObjectModel.Collection<XmlElement> Any {
            get {
                return this._any;
            }
        }
        
        [XmlIgnore()]
        public bool AnySpecified {
            get {
                return (_any.Count != 0);
            }
        }
        public Special() {
            this._any = new System.Collections.ObjectModel.Collection<XmlElement>();
        }

        [XmlTextAttribute()]
        public string Text {
            get {
                return this._text;
            }
            set {
                _text = value;
            }
        }
    }
}
