namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("character-fallback", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("character-fallback", Namespace="")]
    public class Character_Fallback {
        
        private System.Collections.ObjectModel.Collection<Character> _character;
        
        [System.Xml.Serialization.XmlElementAttribute("character")]
        public System.Collections.ObjectModel.Collection<Character> Character {
            get {
                return this._character;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CharacterSpecified {
            get {
                return (this.Character.Count != 0);
            }
        }
        
        public Character_Fallback() {
            this._character = new System.Collections.ObjectModel.Collection<Character>();
        }
    }
}
