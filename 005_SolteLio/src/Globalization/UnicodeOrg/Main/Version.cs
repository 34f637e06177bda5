namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("version", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("version", Namespace="")]
    public class Version {
        
        [XmlIgnore()]
        private string _cldrVersion = "33";
        
        private string _number;
        
        private VersionDraft _draftValue;
        
        private bool _draftValueSpecified;
        
        [XmlAttributeAttribute("number", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Number {
            get {
                return this._number;
            }
            set {
                _number = value;
            }
        }
        
        [XmlAttributeAttribute("cldrVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [DefaultValueAttribute("33")]
        public string CldrVersion {
            get {
                return this._cldrVersion;
            }
            set {
                _cldrVersion = value;
            }
        }
        
        [XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public VersionDraft DraftValue {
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
        public VersionDraft? Draft {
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
