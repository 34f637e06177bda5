namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("weekendEnd", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("weekendEnd", Namespace="")]
    public class WeekendEnd {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special = new System.Collections.ObjectModel.Collection<Special>();
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        [System.Xml.Serialization.XmlAttributeAttribute("day", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WeekendEndDay Day {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.String _time = "24:00";

        [System.Xml.Serialization.XmlAttributeAttribute("time", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.DefaultValueAttribute("24:00")]
        public string Time {
            get {
                return this._time;
            }
            set {
                this._time = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public WeekendEndDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WeekendEndDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(WeekendEndDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("am", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("am", Namespace="")]
    public class Am {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public AmDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AmDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(AmDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("pm", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("pm", Namespace="")]
    public class Pm {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PmDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PmDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(PmDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dayPeriods", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dayPeriods", Namespace="")]
    public class DayPeriods {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DayPeriodContext> _dayPeriodContext = new System.Collections.ObjectModel.Collection<DayPeriodContext>();
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special = new System.Collections.ObjectModel.Collection<Special>();
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("dayPeriodContext", Namespace="")]
        public System.Collections.ObjectModel.Collection<DayPeriodContext> DayPeriodContext {
            get {
                return this._dayPeriodContext;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayPeriodContextSpecified {
            get {
                return (this.DayPeriodContext.Count != 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        public DayPeriodsDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayPeriodsDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(DayPeriodsDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dayPeriodContext", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dayPeriodContext", Namespace="")]
    public class DayPeriodContext {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DayPeriodWidth> _dayPeriodWidth = new System.Collections.ObjectModel.Collection<DayPeriodWidth>();
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special = new System.Collections.ObjectModel.Collection<Special>();
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("dayPeriodWidth", Namespace="")]
        public System.Collections.ObjectModel.Collection<DayPeriodWidth> DayPeriodWidth {
            get {
                return this._dayPeriodWidth;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayPeriodWidthSpecified {
            get {
                return (this.DayPeriodWidth.Count != 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        public string Type{ get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DayPeriodContextDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayPeriodContextDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(DayPeriodContextDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dayPeriodWidth", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dayPeriodWidth", Namespace="")]
    public class DayPeriodWidth {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DayPeriod> _dayPeriod = new System.Collections.ObjectModel.Collection<DayPeriod>();
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special = new System.Collections.ObjectModel.Collection<Special>();
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("dayPeriod", Namespace="")]
        public System.Collections.ObjectModel.Collection<DayPeriod> DayPeriod {
            get {
                return this._dayPeriod;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayPeriodSpecified {
            get {
                return (this.DayPeriod.Count != 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        public DayPeriodWidthType Type{ get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DayPeriodWidthDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayPeriodWidthDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(DayPeriodWidthDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("dayPeriod", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("dayPeriod", Namespace="")]
    public class DayPeriod {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DayPeriodDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DayPeriodDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(DayPeriodDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("eras", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("eras", Namespace="")]
    public class Eras {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special = new System.Collections.ObjectModel.Collection<Special>();
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("eraNames", Namespace="")]
        public EraNames EraNames { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("eraAbbr", Namespace="")]
        public EraAbbr EraAbbr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("eraNarrow", Namespace="")]
        public EraNarrow EraNarrow { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ErasDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ErasDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(ErasDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("eraNames", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("eraNames", Namespace="")]
    public class EraNames {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Era> _era = new System.Collections.ObjectModel.Collection<Era>();
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special = new System.Collections.ObjectModel.Collection<Special>();
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("era", Namespace="")]
        public System.Collections.ObjectModel.Collection<Era> Era {
            get {
                return this._era;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EraSpecified {
            get {
                return (this.Era.Count != 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EraNamesDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EraNamesDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(EraNamesDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("era", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("era", Namespace="")]
    public class Era {
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EraDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EraDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(EraDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("eraAbbr", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("eraAbbr", Namespace="")]
    public class EraAbbr {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Era> _era = new System.Collections.ObjectModel.Collection<Era>();
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special = new System.Collections.ObjectModel.Collection<Special>();
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("era", Namespace="")]
        public System.Collections.ObjectModel.Collection<Era> Era {
            get {
                return this._era;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EraSpecified {
            get {
                return (this.Era.Count != 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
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
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt{ get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EraAbbrDraft DraftValue{ get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EraAbbrDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                else {
                    return default(EraAbbrDraft?);
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References{ get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales{ get; set; }
    }
}
