using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("substitute", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("substitute", Namespace="")]
    public class Substitute {
        
        private string _standard;
        
        private SubstituteDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _text;
        
        private string _references;

        private string[] _alts;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SubstituteDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SubstituteDraft? Draft {
            get
            {
                return DraftValueSpecified ? (SubstituteDraft?)DraftValue : (SubstituteDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form= System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get {
                return this._standard;
            }
            set {
                this._standard = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this._references;
            }
            set {
                this._references = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this._alts;
            }
            set {
                this._alts = value;
            }
        }
    }
}
