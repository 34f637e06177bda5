namespace SolteLio.Globalization.UnicodeOrg.Main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("calendars", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("calendars", Namespace="")]
    public class Calendars {
        [System.Xml.Serialization.XmlElementAttribute("alias", typeof(Alias), Namespace="")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("default", typeof(Default), Namespace="")]
        public System.Collections.ObjectModel.Collection<Default> Default {
            get {
                return this._default;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return (this.Default.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("calendar", typeof(Calendar), Namespace="")]
        public System.Collections.ObjectModel.Collection<Calendar> Calendar {
            get {
                return this._calendar;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalendarSpecified {
            get {
                return (this.Calendar.Count != 0);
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

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CalendarsDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CalendarsDraft? Draft {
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

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales")]
        public string ValidSubLocales { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Calendar> _calendar;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        public Calendars() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._calendar = new System.Collections.ObjectModel.Collection<Calendar>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
    }
}
