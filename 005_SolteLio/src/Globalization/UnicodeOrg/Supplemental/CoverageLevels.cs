namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
  using System.Xml.Serialization;  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("coverageLevels", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("coverageLevels", Namespace="", IsNullable=true)]
 public class CoverageLevels {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<ApprovalRequirement> _approvalRequirements;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<CoverageVariable> _coverageVariable;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<CoverageLevel> _coverageLevel;
    
    [System.Xml.Serialization.XmlArrayAttribute("approvalRequirements", Namespace="")]
    [System.Xml.Serialization.XmlArrayItemAttribute("approvalRequirement", Namespace="")]
    public System.Collections.ObjectModel.Collection<ApprovalRequirement> ApprovalRequirements {
        get {
            return this._approvalRequirements;
        }
    }

    public CoverageLevels()
    {
      this._approvalRequirements = new System.Collections.ObjectModel.Collection<ApprovalRequirement>();
      this._coverageVariable = new System.Collections.ObjectModel.Collection<CoverageVariable>();
      this._coverageLevel = new System.Collections.ObjectModel.Collection<CoverageLevel>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("coverageVariable", Namespace="")]
    public System.Collections.ObjectModel.Collection<CoverageVariable> CoverageVariable {
        get {
            return this._coverageVariable;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CoverageVariableSpecified {
        get {
            return (this.CoverageVariable.Count != 0);
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("coverageLevel", Namespace="")]
    public System.Collections.ObjectModel.Collection<CoverageLevel> CoverageLevel {
        get {
            return this._coverageLevel;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CoverageLevelSpecified {
        get {
            return (this.CoverageLevel.Count != 0);
        }
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("approvalRequirements", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("approvalRequirements", Namespace="", IsNullable=true)]
 public class ApprovalRequirements {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<ApprovalRequirement> _approvalRequirement;
    
    [System.Xml.Serialization.XmlElementAttribute("approvalRequirement", Namespace="")]
    public System.Collections.ObjectModel.Collection<ApprovalRequirement> ApprovalRequirement {
        get {
            return this._approvalRequirement;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ApprovalRequirementSpecified {
        get {
            return (this.ApprovalRequirement.Count != 0);
        }
    }
    
    public ApprovalRequirements()
    {
      this._approvalRequirement = new System.Collections.ObjectModel.Collection<ApprovalRequirement>();
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("approvalRequirement", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("approvalRequirement", Namespace="", IsNullable=true)]
 public class ApprovalRequirement {
    
    [System.Xml.Serialization.XmlAttributeAttribute("votes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Votes {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Locales {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("paths", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Paths {
        get;
        set;
    }
  }
}
