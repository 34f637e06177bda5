namespace SolteLio.Globalization.UnicodeOrg.Main
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;

    [System.Xml.Serialization.XmlRootAttribute("cr", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("cr", Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class CollationDocument
    {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alternates { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CrDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CrDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
    }
}
