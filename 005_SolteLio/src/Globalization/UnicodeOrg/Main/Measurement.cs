namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("measurement", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("measurement", Namespace="")]
    public class Measurement {
        [System.Xml.Serialization.XmlElementAttribute("alias", typeof(Alias), Namespace="")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("measurementSystem", typeof(MeasurementSystem), Namespace="")]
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

        [System.Xml.Serialization.XmlElementAttribute("paperSize", typeof(PaperSize), Namespace="")]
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

        [System.Xml.Serialization.XmlElementAttribute("special", typeof(Special), Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return (this.Special.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MeasurementDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MeasurementDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                return null;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("standard")]
        public string Standard { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("references")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales")]
        public string ValidSubLocales { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MeasurementSystem> _measurementSystem;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PaperSize> _paperSize;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        public Measurement() {
            this._measurementSystem = new System.Collections.ObjectModel.Collection<MeasurementSystem>();
            this._paperSize = new System.Collections.ObjectModel.Collection<PaperSize>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
    }
}
