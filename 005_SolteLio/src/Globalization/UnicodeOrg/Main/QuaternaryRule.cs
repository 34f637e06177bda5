#pragma warning disable 1591

namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("q", AnonymousType=true, Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("q", Namespace="")]
    public class QuaternaryRule {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> codePointsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Variable> last_VariableField;
        
        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> CodePoints => this.codePointsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodePointsSpecified { get {
                return this.CodePoints.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("last_variable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Variable> Last_Variable => this.last_VariableField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_VariableSpecified { get {
                return this.Last_Variable.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }

        public QuaternaryRule() {
            this.codePointsField = new System.Collections.ObjectModel.Collection<CodePoint>();
            this.last_VariableField = new System.Collections.ObjectModel.Collection<Last_Variable>();
        }
    }
}

#pragma warning restore 1591
