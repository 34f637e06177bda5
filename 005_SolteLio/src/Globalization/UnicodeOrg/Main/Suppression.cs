namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("suppression",  Namespace="")]
    [XmlTypeAttribute("suppression",  Namespace="")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Suppression {
        
        [XmlText(DataType="string")]
        public string Text { get; set; }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SuppressionDraft DraftValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [XmlIgnore]
        public SuppressionDraft? Draft {
            get { return DraftValueSpecified ? DraftValue : default(SuppressionDraft?); }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
