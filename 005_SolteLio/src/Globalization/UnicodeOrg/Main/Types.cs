namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute(
        "XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("types", AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute("types", Namespace = "")]
    public class Types {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<
            Type> _type;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias",
            Namespace = "")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("type",
            Namespace = "")]
        public System.Collections.ObjectModel.Collection<Type>
            Type {
            get {
                return this._type;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.Type.Count != 0;
            }
        }

        public Types() {
            this._type = new System.Collections.ObjectModel.Collection<
            Type>();
            this._special = new System.Collections.ObjectModel.
            Collection<Special>();
        }

        [System.Xml.Serialization.XmlElementAttribute("special",
            Namespace = "")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return this.Special.Count != 0;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.
            EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TypesDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.
            EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TypesDraft? Draft {
            get {
                if (this.DraftValueSpecified) {
                    return this.DraftValue;
                }

                return null;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(
            "standard",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            DataType = "string")]
        public string Standard { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(
            "references",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            DataType = "string")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(
            "validSubLocales",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            DataType = "string")]
        public string ValidSubLocales { get; set; }
    }
}
