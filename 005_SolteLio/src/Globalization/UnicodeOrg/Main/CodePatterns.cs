namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute(
        "XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("codePatterns", AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute("codePatterns", Namespace = "")]
    public class CodePatterns {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<
            CodePattern> _codePattern;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias",
            Namespace = "")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("codePattern",
            Namespace = "")]
        public System.Collections.ObjectModel.Collection<CodePattern>
            CodePattern {
            get {
                return this._codePattern;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodePatternSpecified {
            get {
                return this.CodePattern.Count != 0;
            }
        }

        public CodePatterns() {
            this._codePattern = new System.Collections.ObjectModel.
            Collection<CodePattern>();
            this._special = new System.Collections.ObjectModel.
            Collection<Special>();
        }

        [System.Xml.Serialization.XmlElementAttribute("special",
            Namespace = "")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return this.Special.Count != 0;
            }
        }
    }
}
