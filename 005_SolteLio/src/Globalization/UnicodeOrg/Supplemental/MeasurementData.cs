namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("measurementData", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("measurementData", Namespace="")]
    public class MeasurementData {
        
        private System.Collections.ObjectModel.Collection<MeasurementSystem> _measurementSystem;
        
        private System.Collections.ObjectModel.Collection<PaperSize> _paperSize;
        
        [System.Xml.Serialization.XmlElementAttribute("measurementSystem")]
        public System.Collections.ObjectModel.Collection<MeasurementSystem> MeasurementSystem {
            get {
                return this._measurementSystem;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MeasurementSystemSpecified {
            get {
                return (this.MeasurementSystem.Count != 0);
            }
        }
        
        public MeasurementData() {
            this._measurementSystem = new System.Collections.ObjectModel.Collection<MeasurementSystem>();
            this._paperSize = new System.Collections.ObjectModel.Collection<PaperSize>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("paperSize")]
        public System.Collections.ObjectModel.Collection<PaperSize> PaperSize {
            get {
                return this._paperSize;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperSizeSpecified {
            get {
                return (this.PaperSize.Count != 0);
            }
        }
    }
}
