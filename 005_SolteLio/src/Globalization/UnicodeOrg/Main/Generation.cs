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
    [XmlTypeAttribute("generation", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("generation", Namespace="")]
    public class Generation {
        
        private string _date;
        
        private GenerationDraft _draftValue;
        
        private bool _draftValueSpecified;
        
        [XmlAttributeAttribute("date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Date {
            get {
                return this._date;
            }
            set {
                _date = value;
            }
        }
        
        [XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public GenerationDraft DraftValue {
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
        public GenerationDraft? Draft {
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
    }
}
