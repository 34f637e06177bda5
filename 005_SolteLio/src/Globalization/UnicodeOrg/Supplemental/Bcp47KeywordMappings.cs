namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("bcp47KeywordMappings", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("bcp47KeywordMappings", Namespace="")]
    public class Bcp47KeywordMappings {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<KeyMap> _mapKeys;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MapTypes> _mapTypes;

        public Bcp47KeywordMappings() {
            this._mapKeys = new System.Collections.ObjectModel.Collection<KeyMap>();
            this._mapTypes = new System.Collections.ObjectModel.Collection<MapTypes>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("mapKeys", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("keyMap", Namespace="")]
        public System.Collections.ObjectModel.Collection<KeyMap> MapKeys {
            get {
                return this._mapKeys;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MapKeysSpecified {
            get {
                return this.MapKeys.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mapTypes", Namespace="")]
        public System.Collections.ObjectModel.Collection<MapTypes> MapTypes {
            get {
                return this._mapTypes;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MapTypesSpecified {
            get {
                return this.MapTypes.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mapKeys", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("mapKeys", Namespace="")]
    public class MapKeys {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<KeyMap> _keyMap;

        public MapKeys() {
            this._keyMap = new System.Collections.ObjectModel.Collection<KeyMap>();
        }

        [System.Xml.Serialization.XmlElementAttribute("keyMap", Namespace="")]
        public System.Collections.ObjectModel.Collection<KeyMap> KeyMap {
            get {
                return this._keyMap;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyMapSpecified {
            get {
                return this.KeyMap.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("keyMap", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("keyMap", Namespace="")]
    public class KeyMap {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("bcp47", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Bcp47 {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mapTypes", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("mapTypes", Namespace="")]
    public class MapTypes {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TypeMap> _typeMap;

        public MapTypes() {
            this._typeMap = new System.Collections.ObjectModel.Collection<TypeMap>();
        }

        [System.Xml.Serialization.XmlElementAttribute("typeMap", Namespace="")]
        public System.Collections.ObjectModel.Collection<TypeMap> TypeMap {
            get {
                return this._typeMap;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeMapSpecified {
            get {
                return this.TypeMap.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("typeMap", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("typeMap", Namespace="")]
    public class TypeMap {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("bcp47", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Bcp47 {
            get;
            set;
        }
    }
}
