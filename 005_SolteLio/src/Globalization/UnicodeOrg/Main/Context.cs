#pragma warning disable 1591

namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("context", AnonymousType=true, Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("context", Namespace="")]
    public class Context {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> codePointsField;
        
        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> CodePoints => this.codePointsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodePointsSpecified { get {
                return this.CodePoints.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }

        public Context() {
            this.codePointsField = new System.Collections.ObjectModel.Collection<CodePoint>();
        }
    }
}

#pragma warning restore 1591
