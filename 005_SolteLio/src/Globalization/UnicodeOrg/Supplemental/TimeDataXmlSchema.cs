namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
  using System.Xml.Serialization;  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("dayPeriodRuleSet", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("dayPeriodRuleSet", Namespace="", IsNullable=true)]
 public class DayPeriodRuleSet {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<DayPeriodRules> _dayPeriodRules;
    
    [System.Xml.Serialization.XmlElementAttribute("dayPeriodRules", Namespace="")]
    public System.Collections.ObjectModel.Collection<DayPeriodRules> DayPeriodRules {
        get {
            return this._dayPeriodRules;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DayPeriodRulesSpecified {
        get {
            return (this.DayPeriodRules.Count != 0);
        }
    }
    
    public DayPeriodRuleSet()
    {
      this._dayPeriodRules = new System.Collections.ObjectModel.Collection<DayPeriodRules>();
    }

    [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Type {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DayPeriodRuleSetDraft DraftValue {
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
    public DayPeriodRuleSetDraft? Draft {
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
    
    [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string References {
        get;
        set;
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("dayPeriodRules", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("dayPeriodRules", Namespace="", IsNullable=true)]
 public class DayPeriodRules {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<DayPeriodRule> _dayPeriodRule;
    
    [System.Xml.Serialization.XmlElementAttribute("dayPeriodRule", Namespace="")]
    public System.Collections.ObjectModel.Collection<DayPeriodRule> DayPeriodRule {
        get {
            return this._dayPeriodRule;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DayPeriodRuleSpecified {
        get {
            return (this.DayPeriodRule.Count != 0);
        }
    }
    
    public DayPeriodRules()
    {
      this._dayPeriodRule = new System.Collections.ObjectModel.Collection<DayPeriodRule>();
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Locales {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DayPeriodRulesDraft DraftValue {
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
    public DayPeriodRulesDraft? Draft {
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
    
    [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string References {
        get;
        set;
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("dayPeriodRule", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("dayPeriodRule", Namespace="", IsNullable=true)]
 public class DayPeriodRule {
    
    [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Type {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("at", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string At {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("after", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string After {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("before", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Before {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("from", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string From {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("to", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string To {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DayPeriodRuleDraft DraftValue {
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
    public DayPeriodRuleDraft? Draft {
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
    
    [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string References {
        get;
        set;
    }
  }
}
