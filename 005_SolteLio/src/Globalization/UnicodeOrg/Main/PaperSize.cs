namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("paperSize", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("paperSize", Namespace="")]
    public class PaperSize {
        [System.Xml.Serialization.XmlElementAttribute("alias", typeof(Alias), Namespace="")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("height", typeof(Height), Namespace="")]
        public System.Collections.ObjectModel.Collection<Height> Height {
            get {
                return this._height;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified {
            get {
                return (this.Height.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("width", typeof(Width), Namespace="")]
        public System.Collections.ObjectModel.Collection<Width> Width {
            get {
                return this._width;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthSpecified {
            get {
                return (this.Width.Count != 0);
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
        public PaperSizeDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PaperSizeDraft? Draft {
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
        private System.Collections.ObjectModel.Collection<Height> _height;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Width> _width;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        public PaperSize() {
            this._height = new System.Collections.ObjectModel.Collection<Height>();
            this._width = new System.Collections.ObjectModel.Collection<Width>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
    }
}
