namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mapTimezones", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("mapTimezones", Namespace="")]
    public class MapTimezones {
        
        private System.Collections.ObjectModel.Collection<MapZone> _mapZone;
        
        [System.Xml.Serialization.XmlElementAttribute("mapZone")]
        public System.Collections.ObjectModel.Collection<MapZone> MapZone {
            get {
                return this._mapZone;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MapZoneSpecified {
            get {
                return (this.MapZone.Count != 0);
            }
        }
        
        public MapTimezones() {
            this._mapZone = new System.Collections.ObjectModel.Collection<MapZone>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("otherVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string OtherVersion { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("typeVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string TypeVersion { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
    }
}
