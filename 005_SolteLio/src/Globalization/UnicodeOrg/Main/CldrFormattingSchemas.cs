namespace SolteLio.Globalization.UnicodeOrg.Main {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("monthPatterns", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("monthPatterns", Namespace="")]
    public class MonthPatterns {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MonthPatternContext> _monthPatternContext;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("monthPatternContext")]
        public System.Collections.ObjectModel.Collection<MonthPatternContext> MonthPatternContext {
            get {
                return this._monthPatternContext;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthPatternContextSpecified {
            get {
                return ((bool)(this.MonthPatternContext.Count != 0));
            }
        }
        
        public MonthPatterns() {
            this._monthPatternContext = new System.Collections.ObjectModel.Collection<MonthPatternContext>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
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
                return ((bool)(this.Special.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MonthPatternsDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthPatternsDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", DataType="string")]
        public string ValidSubLocales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("monthPatternContext", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("monthPatternContext", Namespace="")]
    public class MonthPatternContext {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MonthPatternWidth> _monthPatternWidth;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("monthPatternWidth")]
        public System.Collections.ObjectModel.Collection<MonthPatternWidth> MonthPatternWidth {
            get {
                return this._monthPatternWidth;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthPatternWidthSpecified {
            get {
                return ((bool)(this.MonthPatternWidth.Count != 0));
            }
        }
        
        public MonthPatternContext() {
            this._monthPatternWidth = new System.Collections.ObjectModel.Collection<MonthPatternWidth>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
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
                return ((bool)(this.Special.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public MonthPatternContextType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MonthPatternContextDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthPatternContextDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", DataType="string")]
        public string ValidSubLocales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("monthPatternWidth", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("monthPatternWidth", Namespace="")]
    public class MonthPatternWidth {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MonthPattern> _monthPattern;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("monthPattern")]
        public System.Collections.ObjectModel.Collection<MonthPattern> MonthPattern {
            get {
                return this._monthPattern;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthPatternSpecified {
            get {
                return ((bool)(this.MonthPattern.Count != 0));
            }
        }
        
        public MonthPatternWidth() {
            this._monthPattern = new System.Collections.ObjectModel.Collection<MonthPattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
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
                return ((bool)(this.Special.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public MonthPatternWidthType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MonthPatternWidthDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthPatternWidthDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", DataType="string")]
        public string ValidSubLocales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("monthPattern", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("monthPattern", Namespace="")]
    public class MonthPattern {

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public MonthPatternType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MonthPatternDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthPatternDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("days", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("days", Namespace="")]
    public class Days {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DayContext> _dayContext;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("default")]
        public System.Collections.ObjectModel.Collection<Default> Default {
            get {
                return this._default;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return ((bool)(this.Default.Count != 0));
            }
        }
        
        public Days() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._dayContext = new System.Collections.ObjectModel.Collection<DayContext>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }

        [System.Xml.Serialization.XmlElementAttribute("dayContext")]
        public System.Collections.ObjectModel.Collection<DayContext> DayContext {
            get {
                return this._dayContext;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayContextSpecified {
            get {
                return ((bool)(this.DayContext.Count != 0));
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
                return ((bool)(this.Special.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DaysDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DaysDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("standard", DataType="string")]
        public string Standard { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", DataType="string")]
        public string ValidSubLocales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dayContext", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dayContext", Namespace="")]
    public class DayContext {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Default> _default;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DayWidth> _dayWidth;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("default")]
        public System.Collections.ObjectModel.Collection<Default> Default {
            get {
                return this._default;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return ((bool)(this.Default.Count != 0));
            }
        }
        
        public DayContext() {
            this._default = new System.Collections.ObjectModel.Collection<Default>();
            this._dayWidth = new System.Collections.ObjectModel.Collection<DayWidth>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }

        [System.Xml.Serialization.XmlElementAttribute("dayWidth")]
        public System.Collections.ObjectModel.Collection<DayWidth> DayWidth {
            get {
                return this._dayWidth;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayWidthSpecified {
            get {
                return ((bool)(this.DayWidth.Count != 0));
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
                return ((bool)(this.Special.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public DayContextType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DayContextDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayContextDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("standard", DataType="string")]
        public string Standard { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", DataType="string")]
        public string ValidSubLocales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dayWidth", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dayWidth", Namespace="")]
    public class DayWidth {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Day> _day;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("day")]
        public System.Collections.ObjectModel.Collection<Day> Day {
            get {
                return this._day;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaySpecified {
            get {
                return ((bool)(this.Day.Count != 0));
            }
        }
        
        public DayWidth() {
            this._day = new System.Collections.ObjectModel.Collection<Day>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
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
                return ((bool)(this.Special.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public DayWidthType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DayWidthDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayWidthDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("standard", DataType="string")]
        public string Standard { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", DataType="string")]
        public string ValidSubLocales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("day", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("day", Namespace="")]
    public class Day {

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public DayType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alt", DataType="NMTOKENS")]
        public string[] Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DayDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("references", DataType="string")]
        public string References { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dayNames", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dayNames", Namespace="")]
    public class DayNames {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Day> _day;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;

        [System.Xml.Serialization.XmlElementAttribute("alias")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("day")]
        public System.Collections.ObjectModel.Collection<Day> Day {
            get {
                return this._day;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaySpecified {
            get {
                return ((bool)(this.Day.Count != 0));
            }
        }
        
        public DayNames() {
            this._day = new System.Collections.ObjectModel.Collection<Day>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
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
                return ((bool)(this.Special.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("draft")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DayNamesDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayNamesDraft? Draft {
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
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
}
