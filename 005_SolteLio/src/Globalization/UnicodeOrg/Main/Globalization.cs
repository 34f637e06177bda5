namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("dateFormat", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("dateFormat", Namespace="")]
    public class DateFormat {
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Pattern> _pattern;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<DisplayName> _displayName;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pattern")]
        public System.Collections.ObjectModel.Collection<Pattern> Pattern {
            get {
                return this._pattern;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PatternSpecified {
            get {
                return (this.Pattern.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        private string _type = "standard";
        
        public DateFormat() {
            this._pattern = new System.Collections.ObjectModel.Collection<Pattern>();
            this._displayName = new System.Collections.ObjectModel.Collection<DisplayName>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("displayName")]
        public System.Collections.ObjectModel.Collection<DisplayName> DisplayName {
            get {
                return this._displayName;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool DisplayNameSpecified {
            get {
                return (this.DisplayName.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool SpecialSpecified {
            get {
                return (this.Special.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("standard")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DateFormatDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateFormatDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("pattern", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("pattern", Namespace="")]
    public class Pattern {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("standard")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numbers", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Numbers {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("count", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PatternCount CountValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CountValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PatternCount? Count {
            get {
                if ((this.CountValueSpecified == true)) {
                    return this.CountValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.CountValue = value.GetValueOrDefault();
                this.CountValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PatternDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PatternDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _type = "standard";
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("displayName", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("displayName", Namespace="")]
    public class DisplayName {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("count", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DisplayNameCount CountValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CountValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DisplayNameCount? Count {
            get {
                if ((this.CountValueSpecified == true)) {
                    return this.CountValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.CountValue = value.GetValueOrDefault();
                this.CountValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DisplayNameDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DisplayNameDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("timeFormats", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("timeFormats", Namespace="")]
    public class TimeFormats {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TimeFormatLength> _timeFormatLength;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("default")]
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
        
        public TimeFormats() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._timeFormatLength = new System.Collections.ObjectModel.Collection<TimeFormatLength>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("timeFormatLength")]
        public System.Collections.ObjectModel.Collection<TimeFormatLength> TimeFormatLength {
            get {
                return this._timeFormatLength;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeFormatLengthSpecified {
            get {
                return (this.TimeFormatLength.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special")]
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

        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public TimeFormatsDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TimeFormatsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("timeFormatLength", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("timeFormatLength", Namespace="")]
    public class TimeFormatLength {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TimeFormat> _timeFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("default")]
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
        
        public TimeFormatLength() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._timeFormat = new System.Collections.ObjectModel.Collection<TimeFormat>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("timeFormat")]
        public System.Collections.ObjectModel.Collection<TimeFormat> TimeFormat {
            get {
                return this._timeFormat;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeFormatSpecified {
            get {
                return (this.TimeFormat.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TimeFormatLengthType Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public TimeFormatLengthDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TimeFormatLengthDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("timeFormat", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("timeFormat", Namespace="")]
    public class TimeFormat {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Pattern> _pattern;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DisplayName> _displayName;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pattern")]
        public System.Collections.ObjectModel.Collection<Pattern> Pattern {
            get {
                return this._pattern;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PatternSpecified {
            get {
                return (this.Pattern.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _type = "standard";
        
        public TimeFormat() {
            this._pattern = new System.Collections.ObjectModel.Collection<Pattern>();
            this._displayName = new System.Collections.ObjectModel.Collection<DisplayName>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("displayName")]
        public System.Collections.ObjectModel.Collection<DisplayName> DisplayName {
            get {
                return this._displayName;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayNameSpecified {
            get {
                return (this.DisplayName.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("standard")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public TimeFormatDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TimeFormatDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("dateTimeFormats", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("dateTimeFormats", Namespace="")]
    public class DateTimeFormats {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DateTimeFormatLength> _dateTimeFormatLength;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AvailableFormats> _availableFormats;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AppendItems> _appendItems;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IntervalFormats> _intervalFormats;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("default")]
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
        
        public DateTimeFormats() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._dateTimeFormatLength = new System.Collections.ObjectModel.Collection<DateTimeFormatLength>();
            this._availableFormats = new System.Collections.ObjectModel.Collection<AvailableFormats>();
            this._appendItems = new System.Collections.ObjectModel.Collection<AppendItems>();
            this._intervalFormats = new System.Collections.ObjectModel.Collection<IntervalFormats>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dateTimeFormatLength")]
        public System.Collections.ObjectModel.Collection<DateTimeFormatLength> DateTimeFormatLength {
            get {
                return this._dateTimeFormatLength;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeFormatLengthSpecified {
            get {
                return (this.DateTimeFormatLength.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("availableFormats")]
        public System.Collections.ObjectModel.Collection<AvailableFormats> AvailableFormats {
            get {
                return this._availableFormats;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailableFormatsSpecified {
            get {
                return (this.AvailableFormats.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("appendItems")]
        public System.Collections.ObjectModel.Collection<AppendItems> AppendItems {
            get {
                return this._appendItems;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AppendItemsSpecified {
            get {
                return (this.AppendItems.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("intervalFormats")]
        public System.Collections.ObjectModel.Collection<IntervalFormats> IntervalFormats {
            get {
                return this._intervalFormats;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalFormatsSpecified {
            get {
                return (this.IntervalFormats.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DateTimeFormatsDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateTimeFormatsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
    }
}
