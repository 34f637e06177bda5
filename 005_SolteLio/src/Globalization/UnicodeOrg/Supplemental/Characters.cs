namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("characters", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("characters", Namespace="")]
    public class Characters {
        
        private System.Collections.ObjectModel.Collection<Character_Fallback> _character_Fallback;
        
        [System.Xml.Serialization.XmlElementAttribute("character-fallback")]
        public System.Collections.ObjectModel.Collection<Character_Fallback> Character_Fallback {
            get {
                return this._character_Fallback;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Character_FallbackSpecified {
            get {
                return (this.Character_Fallback.Count != 0);
            }
        }
        
        public Characters() {
            this._character_Fallback = new System.Collections.ObjectModel.Collection<Character_Fallback>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CharactersDraft DraftValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<CharactersDraft> Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new System.Nullable<CharactersDraft>(this.DraftValue);
                }
                else {
                    return new System.Nullable<CharactersDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
}
