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
    [XmlTypeAttribute("identity", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("identity", Namespace="")]
    public class Identity {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        private Alias _alias;
        
        private Version _version;
        
        private Generation _generation;
        
        private Language _language;
        
        private Script _script;
        
        private Territory _territory;
        
        private Variant _variant;
        
        private IdentityDraft _draftValue;
        
        private bool _draftValueSpecified;
        
        public Identity() {
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get {
                return this._alias;
            }
            set {
                _alias = value;
            }
        }
        
        [XmlElementAttribute("version", Namespace="")]
        public Version Version {
            get {
                return this._version;
            }
            set {
                _version = value;
            }
        }
        
        [XmlElementAttribute("generation", Namespace="")]
        public Generation Generation {
            get {
                return this._generation;
            }
            set {
                _generation = value;
            }
        }
        
        [XmlElementAttribute("language", Namespace="")]
        public Language Language {
            get {
                return this._language;
            }
            set {
                _language = value;
            }
        }
        
        [XmlElementAttribute("script", Namespace="")]
        public Script Script {
            get {
                return this._script;
            }
            set {
                _script = value;
            }
        }
        
        [XmlElementAttribute("territory", Namespace="")]
        public Territory Territory {
            get {
                return this._territory;
            }
            set {
                _territory = value;
            }
        }
        
        [XmlElementAttribute("variant", Namespace="")]
        public Variant Variant {
            get {
                return this._variant;
            }
            set {
                _variant = value;
            }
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
        
        [XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public IdentityDraft DraftValue {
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
        public IdentityDraft? Draft {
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
