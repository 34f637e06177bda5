namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("timezoneData", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("timezoneData", Namespace="")]
    public class TimezoneData {
        
        private System.Collections.ObjectModel.Collection<MapTimezones> _mapTimezones;
        
        private System.Collections.ObjectModel.Collection<ZoneFormatting> _zoneFormatting;
        
        [System.Xml.Serialization.XmlElementAttribute("mapTimezones")]
        public System.Collections.ObjectModel.Collection<MapTimezones> MapTimezones {
            get {
                return this._mapTimezones;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MapTimezonesSpecified {
            get {
                return (this.MapTimezones.Count != 0);
            }
        }
        
        public TimezoneData() {
            this._mapTimezones = new System.Collections.ObjectModel.Collection<MapTimezones>();
            this._zoneFormatting = new System.Collections.ObjectModel.Collection<ZoneFormatting>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zoneFormatting")]
        public System.Collections.ObjectModel.Collection<ZoneFormatting> ZoneFormatting {
            get {
                return this._zoneFormatting;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoneFormattingSpecified {
            get {
                return (this.ZoneFormatting.Count != 0);
            }
        }
    }
}
