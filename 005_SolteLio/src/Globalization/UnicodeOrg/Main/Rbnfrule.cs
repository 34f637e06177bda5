namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("rbnfrule",  Namespace="")]
    [XmlTypeAttribute("rbnfrule",  Namespace="")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Rbnfrule {
        
        [XmlText(DataType="string")]
        public string Text { get; set; }
        
        [XmlAttribute("value", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string Value { get; set; }
        
        [XmlAttribute("radix", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string Radix { get; set; }
        
        [XmlAttribute("decexp", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string Decexp { get; set; }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RbnfruleDraft DraftValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [XmlIgnore]
        public RbnfruleDraft? Draft {
            get { return DraftValueSpecified ? DraftValue : default(RbnfruleDraft?); }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
