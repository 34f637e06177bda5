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
    [System.Xml.Serialization.XmlTypeAttribute("quarters", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("quarters", Namespace="")]
    public class Quarters
    {
        
        private Alias aliasField;
        
        private System.Collections.ObjectModel.Collection<Default> defaultField = new System.Collections.ObjectModel.Collection<Default>();
        
        private System.Collections.ObjectModel.Collection<QuarterContext> quarterContextField = new System.Collections.ObjectModel.Collection<QuarterContext>();
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private string[] altField;
        
        private QuartersDraft draftField;
        
        private bool draftFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("default", Namespace="")]
        public System.Collections.ObjectModel.Collection<Default> Default
        {
            get
            {
                return this.defaultField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified
        {
            get
            {
                return (this.Default.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quarterContext", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuarterContext> QuarterContext
        {
            get
            {
                return this.quarterContextField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuarterContextSpecified
        {
            get
            {
                return (this.QuarterContext.Count != 0);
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
        public QuartersDraft DraftValue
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
        public System.Nullable<QuartersDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<QuartersDraft>)(null));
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
    [System.Xml.Serialization.XmlTypeAttribute("quarterContext", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("quarterContext", Namespace="")]
    public class QuarterContext
    {
        
        private Alias aliasField;
        
        private System.Collections.ObjectModel.Collection<Default> defaultField = new System.Collections.ObjectModel.Collection<Default>();
        
        private System.Collections.ObjectModel.Collection<QuarterWidth> quarterWidthField = new System.Collections.ObjectModel.Collection<QuarterWidth>();
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private QuarterContextType typeField;
        
        private string[] altField;
        
        private QuarterContextDraft draftField;
        
        private bool draftFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("default", Namespace="")]
        public System.Collections.ObjectModel.Collection<Default> Default
        {
            get
            {
                return this.defaultField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified
        {
            get
            {
                return (this.Default.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quarterWidth", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuarterWidth> QuarterWidth
        {
            get
            {
                return this.quarterWidthField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuarterWidthSpecified
        {
            get
            {
                return (this.QuarterWidth.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QuarterContextType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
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
        public QuarterContextDraft DraftValue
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
        public System.Nullable<QuarterContextDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<QuarterContextDraft>)(null));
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
    [System.Xml.Serialization.XmlTypeAttribute("quarterWidth", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("quarterWidth", Namespace="")]
    public class QuarterWidth
    {
        
        private Alias aliasField;
        
        private System.Collections.ObjectModel.Collection<Quarter> quarterField = new System.Collections.ObjectModel.Collection<Quarter>();
        
        private System.Collections.ObjectModel.Collection<Special> specialField = new System.Collections.ObjectModel.Collection<Special>();
        
        private QuarterWidthType typeField;
        
        private string[] altField;
        
        private QuarterWidthDraft draftField;
        
        private bool draftFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("quarter", Namespace="")]
        public System.Collections.ObjectModel.Collection<Quarter> Quarter
        {
            get
            {
                return this.quarterField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuarterSpecified
        {
            get
            {
                return (this.Quarter.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QuarterWidthType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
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
        public QuarterWidthDraft DraftValue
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
        public System.Nullable<QuarterWidthDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<QuarterWidthDraft>)(null));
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
    [System.Xml.Serialization.XmlTypeAttribute("quarter", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("quarter", Namespace="")]
    public class Quarter
    {
        
        private string[] altField;
        
        private QuarterDraft draftField;
        
        private bool draftFieldSpecified;
        
        private string referencesField;
        
        private QuarterType typeField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QuarterType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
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
        public QuarterDraft DraftValue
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
        public System.Nullable<QuarterDraft> Draft
        {
            get
            {
                if (this.DraftValueSpecified)
                {
                    return this.DraftValue;
                }
                else
                {
                    return ((System.Nullable<QuarterDraft>)(null));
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
