namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("casingItem",  Namespace="")]
    [XmlTypeAttribute("casingItem",  Namespace="")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CasingItem {
        
        [XmlText(DataType="string")]
        public string Text { get; set; }
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string Type { get; set; }
        
        [XmlAttribute("override", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CasingItemOverride OverrideValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool OverrideValueSpecified { get; set; }
        
        [XmlIgnore]
        public CasingItemOverride? Override {
            get { return OverrideValueSpecified ? OverrideValue : default(CasingItemOverride?); }
            set {
                OverrideValue = value.GetValueOrDefault();
                OverrideValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("forceError", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CasingItemForceError ForceErrorValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ForceErrorValueSpecified { get; set; }
        
        [XmlIgnore]
        public CasingItemForceError? ForceError {
            get { return ForceErrorValueSpecified ? ForceErrorValue : default(CasingItemForceError?); }
            set {
                ForceErrorValue = value.GetValueOrDefault();
                ForceErrorValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CasingItemDraft DraftValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [XmlIgnore]
        public CasingItemDraft? Draft {
            get { return DraftValueSpecified ? DraftValue : default(CasingItemDraft?); }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
