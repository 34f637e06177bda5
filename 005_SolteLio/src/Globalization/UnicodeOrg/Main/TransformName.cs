namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute(
        "XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("transformName", Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute("transformName", Namespace = "")]
    public class TransformName {
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(
            "type",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            DataType = "NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(
            "alt",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            DataType = "NMTOKENS")]
        public string[] Alt { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.
            EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TransformNameDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.
            EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TransformNameDraft? Draft {
            get {
                if (this.DraftValueSpecified) {
                    return this.DraftValue;
                }

                return null;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(
            "references",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            DataType = "string")]
        public string References { get; set; }
    }
}
