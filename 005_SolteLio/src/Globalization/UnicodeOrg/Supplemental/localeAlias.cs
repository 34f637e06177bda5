namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("alias", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("alias", Namespace="", IsNullable=false)]
    public class Alias {
        [System.Xml.Serialization.XmlElementAttribute("languageAlias", Namespace="")]
        public System.Collections.ObjectModel.Collection<LanguageAlias> LanguageAlias {
            get;
        } = new System.Collections.ObjectModel.Collection<LanguageAlias>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LanguageAliasSpecified {
            get {
                return LanguageAlias?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute("scriptAlias", Namespace="")]
        public System.Collections.ObjectModel.Collection<ScriptAlias> ScriptAlias {
            get;
        } = new System.Collections.ObjectModel.Collection<ScriptAlias>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScriptAliasSpecified {
            get {
                return ScriptAlias?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute("territoryAlias", Namespace="")]
        public System.Collections.ObjectModel.Collection<TerritoryAlias> TerritoryAlias {
            get;
        } = new System.Collections.ObjectModel.Collection<TerritoryAlias>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerritoryAliasSpecified {
            get {
                return TerritoryAlias?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute("subdivisionAlias", Namespace="")]
        public System.Collections.ObjectModel.Collection<SubdivisionAlias> SubdivisionAlias {
            get;
        } = new System.Collections.ObjectModel.Collection<SubdivisionAlias>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubdivisionAliasSpecified {
            get {
                return SubdivisionAlias?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute("variantAlias", Namespace="")]
        public System.Collections.ObjectModel.Collection<VariantAlias> VariantAlias {
            get;
        } = new System.Collections.ObjectModel.Collection<VariantAlias>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VariantAliasSpecified {
            get {
                return VariantAlias?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute("zoneAlias", Namespace="")]
        public System.Collections.ObjectModel.Collection<ZoneAlias> ZoneAlias {
            get;
        } = new System.Collections.ObjectModel.Collection<ZoneAlias>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoneAliasSpecified {
            get {
                return ZoneAlias?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AliasDraft DraftValue {
            get;
            set;
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AliasDraft? Draft {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("languageAlias", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("languageAlias", Namespace="", IsNullable=false)]
    public class LanguageAlias {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Replacement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reason", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public LanguageAliasReason ReasonValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReasonValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LanguageAliasReason? Reason {
            get {
                if ((this.ReasonValueSpecified == true)) {
                    return this.ReasonValue;
                }
                return null;
            }
            set {
                this.ReasonValue = value.GetValueOrDefault();
                this.ReasonValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("scriptAlias", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("scriptAlias", Namespace="", IsNullable=false)]
    public class ScriptAlias {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Replacement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reason", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public ScriptAliasReason ReasonValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReasonValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ScriptAliasReason? Reason {
            get {
                if ((this.ReasonValueSpecified == true)) {
                    return this.ReasonValue;
                }
                return null;
            }
            set {
                this.ReasonValue = value.GetValueOrDefault();
                this.ReasonValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("territoryAlias", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("territoryAlias", Namespace="", IsNullable=false)]
    public class TerritoryAlias {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Replacement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reason", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public TerritoryAliasReason ReasonValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReasonValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TerritoryAliasReason? Reason {
            get {
                if ((this.ReasonValueSpecified == true)) {
                    return this.ReasonValue;
                }
                return null;
            }
            set {
                this.ReasonValue = value.GetValueOrDefault();
                this.ReasonValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("subdivisionAlias", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("subdivisionAlias", Namespace="", IsNullable=false)]
    public class SubdivisionAlias {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Replacement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reason", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public SubdivisionAliasReason ReasonValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReasonValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SubdivisionAliasReason? Reason {
            get {
                if ((this.ReasonValueSpecified == true)) {
                    return this.ReasonValue;
                }
                return null;
            }
            set {
                this.ReasonValue = value.GetValueOrDefault();
                this.ReasonValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("variantAlias", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("variantAlias", Namespace="", IsNullable=false)]
    public class VariantAlias {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Replacement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reason", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public VariantAliasReason ReasonValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReasonValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VariantAliasReason? Reason {
            get {
                if ((this.ReasonValueSpecified == true)) {
                    return this.ReasonValue;
                }
                return null;
            }
            set {
                this.ReasonValue = value.GetValueOrDefault();
                this.ReasonValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("zoneAlias", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("zoneAlias", Namespace="", IsNullable=false)]
    public class ZoneAlias {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Replacement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reason", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public ZoneAliasReason ReasonValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReasonValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ZoneAliasReason? Reason {
            get {
                if ((this.ReasonValueSpecified == true)) {
                    return this.ReasonValue;
                }
                return null;
            }
            set {
                this.ReasonValue = value.GetValueOrDefault();
                this.ReasonValueSpecified = value.HasValue;
            }
        }
    }
}
namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("deprecated", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("deprecated", Namespace="", IsNullable=false)]
    public class Deprecated {
        
        [System.Xml.Serialization.XmlElementAttribute("deprecatedItems", Namespace="")]
        public System.Collections.ObjectModel.Collection<DeprecatedItems> DeprecatedItems {
            get;
        } = new System.Collections.ObjectModel.Collection<DeprecatedItems>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeprecatedItemsSpecified {
            get {
                return DeprecatedItems?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DeprecatedDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DeprecatedDraft? Draft {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("deprecatedItems", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("deprecatedItems", Namespace="", IsNullable=false)]
    public class DeprecatedItems {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DeprecatedItemsType TypeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DeprecatedItemsType? Type {
            get {
                if ((this.TypeValueSpecified == true)) {
                    return this.TypeValue;
                }
                return null;
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("elements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Elements {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("attributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Attributes {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Values {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DeprecatedItemsDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DeprecatedItemsDraft? Draft {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("distinguishing", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("distinguishing", Namespace="", IsNullable=false)]
    public class Distinguishing {
        
        [System.Xml.Serialization.XmlElementAttribute("distinguishingItems", Namespace="")]
        public System.Collections.ObjectModel.Collection<DistinguishingItems> DistinguishingItems {
            get;
        } = new System.Collections.ObjectModel.Collection<DistinguishingItems>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistinguishingItemsSpecified {
            get {
                return DistinguishingItems?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DistinguishingDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DistinguishingDraft? Draft {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("distinguishingItems", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("distinguishingItems", Namespace="", IsNullable=false)]
    public class DistinguishingItems {
        
        [System.Xml.Serialization.XmlAttributeAttribute("exclude", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DistinguishingItemsExclude ExcludeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ExcludeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DistinguishingItemsExclude? Exclude {
            get {
                if ((this.ExcludeValueSpecified == true)) {
                    return this.ExcludeValue;
                }
                return null;
            }
            set {
                this.ExcludeValue = value.GetValueOrDefault();
                this.ExcludeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("elements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Elements {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("attributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Attributes {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DistinguishingItemsDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DistinguishingItemsDraft? Draft {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("blocking", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("blocking", Namespace="", IsNullable=false)]
    public class Blocking {
        
        [System.Xml.Serialization.XmlElementAttribute("blockingItems", Namespace="")]
        public System.Collections.ObjectModel.Collection<BlockingItems> BlockingItems {
            get;
        } = new System.Collections.ObjectModel.Collection<BlockingItems>();
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockingItemsSpecified {
            get {
                return BlockingItems?.Count != 0;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public BlockingDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BlockingDraft? Draft {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("blockingItems", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("blockingItems", Namespace="", IsNullable=false)]
    public class BlockingItems {
        
        [System.Xml.Serialization.XmlAttributeAttribute("elements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Elements {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public BlockingItemsDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BlockingItemsDraft? Draft {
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
    }
}
