namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("measurementSystem", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("measurementSystem", Namespace="")]
    public class MeasurementSystem {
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

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public MeasurementSystemType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("choice")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MeasurementSystemChoice ChoiceValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ChoiceValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MeasurementSystemChoice? Choice {
            get {
                if ((this.ChoiceValueSpecified == true)) {
                    return this.ChoiceValue;
                }
                return null;
            }
            set {
                this.ChoiceValue = value.GetValueOrDefault();
                this.ChoiceValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MeasurementSystemDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MeasurementSystemDraft? Draft {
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
        private System.Collections.ObjectModel.Collection<Special> _special;

        public MeasurementSystem() {
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
    }
}
