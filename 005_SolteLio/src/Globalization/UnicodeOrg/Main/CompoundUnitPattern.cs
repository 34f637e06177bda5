namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("compoundUnitPattern", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("compoundUnitPattern", Namespace="", IsNullable=false)]
    public class CompoundUnitPattern {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CompoundUnitPatternDraft DraftValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<CompoundUnitPatternDraft> Draft {
            get {
                if (this.@DraftValueSpecified) {
                    return new System.Nullable<CompoundUnitPatternDraft>(DraftValue);
                }
                return new System.Nullable<CompoundUnitPatternDraft>();
            }
            set {
                this.@DraftValue = value.GetValueOrDefault();
                this.@DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales { get; set; }
    }
}
