namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("zoneFormatting", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("zoneFormatting", Namespace="")]
    public class ZoneFormatting {
        
        private System.Collections.ObjectModel.Collection<ZoneItem> _zoneItem;
        
        [System.Xml.Serialization.XmlElementAttribute("zoneItem")]
        public System.Collections.ObjectModel.Collection<ZoneItem> ZoneItem {
            get {
                return this._zoneItem;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoneItemSpecified {
            get {
                return (this.ZoneItem.Count != 0);
            }
        }
        
        public ZoneFormatting() {
            this._zoneItem = new System.Collections.ObjectModel.Collection<ZoneItem>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("multizone", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Multizone { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("tzidVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string TzidVersion { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
    }
}
