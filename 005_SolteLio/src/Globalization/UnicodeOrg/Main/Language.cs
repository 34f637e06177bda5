namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("language", Namespace="")]
    [XmlRootAttribute("language", Namespace="")]
    public class Language {
        
        private string _text;
        
        private string _type;
        
        private string[] _alt;
        
        private LanguageDraft _draftValue;
        
        private bool _draftValueSpecified;
        
        private string _references;
        
        [XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                _text = value;
            }
        }
        
        [XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this._type;
            }
            set {
                _type = value;
            }
        }
        
        [XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this._alt;
            }
            set {
                _alt = value;
            }
        }
        
        [XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public LanguageDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                _draftValue = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecified;
            }
            set {
                _draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public LanguageDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this._references;
            }
            set {
                _references = value;
            }
        }
    }
}
