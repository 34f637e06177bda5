namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dates", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dates", Namespace="")]
    public class Dates {
        [System.Xml.Serialization.XmlElementAttribute("alias", typeof(Alias), Namespace="")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("localizedPatternChars", typeof(LocalizedPatternChars), Namespace="")]
        public System.Collections.ObjectModel.Collection<LocalizedPatternChars> LocalizedPatternChars {
            get {
                return this._localizedPatternChars;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalizedPatternCharsSpecified {
            get {
                return (this.LocalizedPatternChars.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("dateRangePattern", typeof(DateRangePattern), Namespace="")]
        public System.Collections.ObjectModel.Collection<DateRangePattern> DateRangePattern {
            get {
                return this._dateRangePattern;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateRangePatternSpecified {
            get {
                return (this.DateRangePattern.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("calendars", Namespace="")]
        public Calendars Calendars { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("fields", Namespace="")]
        public Fields Fields { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("timeZoneNames", Namespace="")]
        public TimeZoneNames TimeZoneNames { get; set; }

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
        public DatesDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DatesDraft? Draft {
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
        private System.Collections.ObjectModel.Collection<LocalizedPatternChars> _localizedPatternChars;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DateRangePattern> _dateRangePattern;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        public Dates() {
            this._localizedPatternChars = new System.Collections.ObjectModel.Collection<LocalizedPatternChars>();
            this._dateRangePattern = new System.Collections.ObjectModel.Collection<DateRangePattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
    }
}
