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
    [System.Xml.Serialization.XmlTypeAttribute("dayAbbr", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dayAbbr", Namespace="")]
    public class DayAbbr
    {
        
        private Alias aliasField;
        
        private System.Collections.ObjectModel.Collection<Day> dayField = new System.Collections.ObjectModel.Collection<Day>();
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private DayAbbrDraft draftField;
        
        private bool draftFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("day", Namespace="")]
        public System.Collections.ObjectModel.Collection<Day> Day
        {
            get
            {
                return this.dayField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaySpecified
        {
            get
            {
                return (this.Day.Count != 0);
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
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayAbbrDraft DraftValue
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
        public System.Nullable<DayAbbrDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<DayAbbrDraft>)(null));
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
}
