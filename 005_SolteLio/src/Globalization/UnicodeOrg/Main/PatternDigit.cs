namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System.ComponentModel;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("patternDigit", Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute("patternDigit", Namespace = "")]
    public class PatternDigit {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttribute("alt", DataType = "NMTOKENS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Alt {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttribute("draft", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PatternDigitDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PatternDigitDraft? Draft {
            get {
                if ((DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                return null;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("references", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttribute("numberSystem", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberSystem {
            get;
            set;
        }
    }
}
