namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [XmlRoot("annotation",  Namespace="")]
    [XmlTypeAttribute("annotation",  Namespace="")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Annotation {
        
        [XmlText(DataType="string")]
        public string Text { get; set; }
        
        [XmlAttribute("cp", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string Cp { get; set; }
        
        [XmlAttribute("tts", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string Tts { get; set; }
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AnnotationType TypeValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool TypeValueSpecified { get; set; }
        
        [XmlIgnore]
        public AnnotationType? Type {
            get { return TypeValueSpecified ? TypeValue : default(AnnotationType?); }
            set {
                TypeValue = value.GetValueOrDefault();
                TypeValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AnnotationDraft DraftValue { get; set; }
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [XmlIgnore]
        public AnnotationDraft? Draft {
            get { return DraftValueSpecified ? DraftValue : default(AnnotationDraft?); }
            set {
                DraftValue = value.GetValueOrDefault();
                DraftValueSpecified = value.HasValue;
            }
        }
    }
}
