namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("height", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("height", Namespace="")]
    public class Height {
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public HeightDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HeightDraft? Draft {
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

        [System.Xml.Serialization.XmlAttributeAttribute("references")]
        public string References { get; set; }
    }
}
