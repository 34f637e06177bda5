namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("alias", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("alias", Namespace="")]
    public class Alias {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        private string _source;
        
        private string _path;
        
        private string[] _alt;
        
        private AliasDraft _draftValue;
        
        private bool _draftValueSpecified;
        
        public Alias() {
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        [XmlIgnore()]
        public bool SpecialSpecified {
            get {
                return (this.Special.Count != 0);
            }
        }
        
        [XmlAttributeAttribute("source", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Source {
            get {
                return this._source;
            }
            set {
                _source = value;
            }
        }
        
        [XmlAttributeAttribute("path", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Path {
            get {
                return this._path;
            }
            set {
                _path = value;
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
        public AliasDraft DraftValue {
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
        public AliasDraft? Draft {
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
