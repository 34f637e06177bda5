namespace SolteLio.Globalization.UnicodeOrg.Main
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("week", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("week", Namespace="")]
    public class Week
    {
        
        private Alias aliasField;
        
        private System.Collections.ObjectModel.Collection<MinDays> minDaysField = new System.Collections.ObjectModel.Collection<MinDays>();
        
        private System.Collections.ObjectModel.Collection<FirstDay> firstDayField = new System.Collections.ObjectModel.Collection<FirstDay>();
        
        private System.Collections.ObjectModel.Collection<WeekendStart> weekendStartField = new System.Collections.ObjectModel.Collection<WeekendStart>();
        
        private System.Collections.ObjectModel.Collection<WeekendEnd> weekendEndField = new System.Collections.ObjectModel.Collection<WeekendEnd>();
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private string[] altField;
        
        private WeekDraft draftField;
        
        private bool draftFieldSpecified;
        
        private string standardField;
        
        private string referencesField;
        
        private string validSubLocalesField;
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias
        {
            get
            {
                return this.aliasField;
            }
            set
            {
                this.aliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("minDays", Namespace="")]
        public System.Collections.ObjectModel.Collection<MinDays> MinDays
        {
            get
            {
                return this.minDaysField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinDaysSpecified
        {
            get
            {
                return (this.MinDays.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("firstDay", Namespace="")]
        public System.Collections.ObjectModel.Collection<FirstDay> FirstDay
        {
            get
            {
                return this.firstDayField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstDaySpecified
        {
            get
            {
                return (this.FirstDay.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("weekendStart", Namespace="")]
        public System.Collections.ObjectModel.Collection<WeekendStart> WeekendStart
        {
            get
            {
                return this.weekendStartField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeekendStartSpecified
        {
            get
            {
                return (this.WeekendStart.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("weekendEnd", Namespace="")]
        public System.Collections.ObjectModel.Collection<WeekendEnd> WeekendEnd
        {
            get
            {
                return this.weekendEndField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeekendEndSpecified
        {
            get
            {
                return (this.WeekendEnd.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special
        {
            get
            {
                return this.specialField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified
        {
            get
            {
                return (this.Special.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt
        {
            get
            {
                return this.altField;
            }
            set
            {
                this.altField = value;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WeekDraft DraftValue
        {
            get
            {
                return this.draftField;
            }
            set
            {
                this.draftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified
        {
            get
            {
                return this.draftFieldSpecified;
            }
            set
            {
                this.draftFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<WeekDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<WeekDraft>)(null));
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard
        {
            get
            {
                return this.standardField;
            }
            set
            {
                this.standardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References
        {
            get
            {
                return this.referencesField;
            }
            set
            {
                this.referencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales
        {
            get
            {
                return this.validSubLocalesField;
            }
            set
            {
                this.validSubLocalesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("minDays", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("minDays", Namespace="")]
    public class MinDays
    {
        
        private string[] altField;
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private MinDaysDraft draftField;
        
        private bool draftFieldSpecified;
        
        private MinDaysCount countField;
        
        private string referencesField;
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special
        {
            get
            {
                return this.specialField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified
        {
            get
            {
                return (this.Special.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("count", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MinDaysCount Count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt
        {
            get
            {
                return this.altField;
            }
            set
            {
                this.altField = value;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MinDaysDraft DraftValue
        {
            get
            {
                return this.draftField;
            }
            set
            {
                this.draftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified
        {
            get
            {
                return this.draftFieldSpecified;
            }
            set
            {
                this.draftFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<MinDaysDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<MinDaysDraft>)(null));
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References
        {
            get
            {
                return this.referencesField;
            }
            set
            {
                this.referencesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("firstDay", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("firstDay", Namespace="")]
    public class FirstDay
    {
        
        private string[] altField;
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private FirstDayDraft draftField;
        
        private bool draftFieldSpecified;
        
        private FirstDayDay dayField;
        
        private string referencesField;
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special
        {
            get
            {
                return this.specialField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified
        {
            get
            {
                return (this.Special.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("day", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FirstDayDay Day
        {
            get
            {
                return this.dayField;
            }
            set
            {
                this.dayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt
        {
            get
            {
                return this.altField;
            }
            set
            {
                this.altField = value;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FirstDayDraft DraftValue
        {
            get
            {
                return this.draftField;
            }
            set
            {
                this.draftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified
        {
            get
            {
                return this.draftFieldSpecified;
            }
            set
            {
                this.draftFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<FirstDayDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<FirstDayDraft>)(null));
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References
        {
            get
            {
                return this.referencesField;
            }
            set
            {
                this.referencesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("weekendStart", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("weekendStart", Namespace="")]
    public class WeekendStart
    {
        
        private string[] altField;
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private WeekendStartDraft draftField;
        
        private bool draftFieldSpecified;
        
        private WeekendStartDay dayField;
        
        private string timeField = "00:00";
        
        private string referencesField;
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special
        {
            get
            {
                return this.specialField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified
        {
            get
            {
                return (this.Special.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("day", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WeekendStartDay Day
        {
            get
            {
                return this.dayField;
            }
            set
            {
                this.dayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("time", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.DefaultValueAttribute("00:00")]
        public string Time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt
        {
            get
            {
                return this.altField;
            }
            set
            {
                this.altField = value;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WeekendStartDraft DraftValue
        {
            get
            {
                return this.draftField;
            }
            set
            {
                this.draftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified
        {
            get
            {
                return this.draftFieldSpecified;
            }
            set
            {
                this.draftFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<WeekendStartDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<WeekendStartDraft>)(null));
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References
        {
            get
            {
                return this.referencesField;
            }
            set
            {
                this.referencesField = value;
            }
        }
    }
}
