namespace SolteLio.Globalization.UnicodeOrg.Main
{

    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("reference", Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute("reference", Namespace = "")]
    public class Reference
    {

        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("type", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("uri", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Uri { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ReferenceDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReferenceDraft? Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }

                return null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value != null;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ReferenceStandard StandardValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StandardValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReferenceStandard? Standard
        {
            get
            {
                if (this.StandardValueSpecified)
                {
                    return this.StandardValue;
                }

                return null;
            }
            set
            {
                this.StandardValue = value.GetValueOrDefault();
                this.StandardValueSpecified = value != null;
            }
        }
    }
}
