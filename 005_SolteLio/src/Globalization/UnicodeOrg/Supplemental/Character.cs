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
    [System.Xml.Serialization.XmlTypeAttribute("character", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("character", Namespace="")]
    public class Character {
        
        private System.Collections.ObjectModel.Collection<Substitute> _substitute;
        
        private string _value;
        
        private CharacterDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _standard;
        
        private string _references;
        
        private string[] _alts;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("substitute", Namespace="")]
        public System.Collections.ObjectModel.Collection<Substitute> Substitute {
            get {
                return this._substitute;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubstituteSpecified {
            get {
                return this.Substitute.Count != 0;
            }
        }

        public Character() {
            this._substitute = new System.Collections.ObjectModel.Collection<Substitute>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("value", Form= System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CharacterDraft DraftValue {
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
        public CharacterDraft? Draft {
            get
            {
                return DraftValueSpecified ? (CharacterDraft?)DraftValue : (CharacterDraft?)null;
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
