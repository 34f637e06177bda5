namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("localizedPatternChars", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("localizedPatternChars", Namespace="")]
    public class LocalizedPatternChars {
        [System.Xml.Serialization.XmlElementAttribute("cp", typeof(CodePoint), Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Cp {
            get {
                return this._cp;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpSpecified {
            get {
                return (this.Cp.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public LocalizedPatternCharsDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LocalizedPatternCharsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                return null;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("standard")]
        public string Standard { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("references")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales")]
        public string ValidSubLocales { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _cp;

        public LocalizedPatternChars() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }
    }
}
