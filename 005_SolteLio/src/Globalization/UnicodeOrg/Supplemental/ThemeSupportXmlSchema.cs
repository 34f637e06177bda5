namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
  using System.Xml.Serialization;  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("gender", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("gender", Namespace="", IsNullable=true)]
 public class Gender {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<PersonList> _personList;
    
    [System.Xml.Serialization.XmlElementAttribute("personList", Namespace="")]
    public System.Collections.ObjectModel.Collection<PersonList> PersonList {
        get {
            return this._personList;
        }
    }
    public Gender()
    {
      this._personList = new System.Collections.ObjectModel.Collection<PersonList>();
     }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("personList", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("personList", Namespace="", IsNullable=true)]
 public class PersonList {
    [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public PersonListType Type {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Locales {
        get;
        set;
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("references", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("references", Namespace="", IsNullable=true)]
 public class References {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<Reference> _reference;
    
    [System.Xml.Serialization.XmlElementAttribute("reference", Namespace="")]
    public System.Collections.ObjectModel.Collection<Reference> Reference {
        get {
            return this._reference;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ReferenceSpecified {
        get {
            return (this.Reference.Count != 0);
        }
    }
    public References()
    {
      this._reference = new System.Collections.ObjectModel.Collection<Reference>();
     }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("reference", Namespace="")]
  [System.Xml.Serialization.XmlRootAttribute("reference", Namespace="", IsNullable=true)]
 public class Reference {
    [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
    public string Text {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Type {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("uri", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Uri {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ReferenceDraft DraftValue {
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
    public ReferenceDraft? Draft {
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
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ReferenceStandard StandardValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool StandardValueSpecified {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ReferenceStandard? Standard {
        get {
            if ((this.StandardValueSpecified == true)) {
                return this.StandardValue;
            }
            else {
                return null;
            }
        }
        set {
            this.StandardValue = value.GetValueOrDefault();
            this.StandardValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Alt {
        get;
        set;
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("languageMatching", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("languageMatching", Namespace="", IsNullable=true)]
 public class LanguageMatching {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<LanguageMatches> _languageMatches;
    
    [System.Xml.Serialization.XmlElementAttribute("languageMatches", Namespace="")]
    public System.Collections.ObjectModel.Collection<LanguageMatches> LanguageMatches {
        get {
            return this._languageMatches;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LanguageMatchesSpecified {
        get {
            return (this.LanguageMatches.Count != 0);
        }
    }
    public LanguageMatching()
    {
      this._languageMatches = new System.Collections.ObjectModel.Collection<LanguageMatches>();
     }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("languageMatches", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("languageMatches", Namespace="", IsNullable=true)]
 public class LanguageMatches {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<ParadigmLocales> _paradigmLocales;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<MatchVariable> _matchVariable;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<LanguageMatch> _languageMatch;
    
    [System.Xml.Serialization.XmlElementAttribute("paradigmLocales", Namespace="")]
    public System.Collections.ObjectModel.Collection<ParadigmLocales> ParadigmLocales {
        get {
            return this._paradigmLocales;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ParadigmLocalesSpecified {
        get {
            return (this.ParadigmLocales.Count != 0);
        }
    }

    public LanguageMatches()
    {
	this._paradigmLocales = new System.Collections.ObjectModel.Collection<ParadigmLocales>();
	this._matchVariable = new System.Collections.ObjectModel.Collection<MatchVariable>();
	this._languageMatch = new System.Collections.ObjectModel.Collection<LanguageMatch>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("matchVariable", Namespace="")]
    public System.Collections.ObjectModel.Collection<MatchVariable> MatchVariable {
        get {
            return this._matchVariable;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MatchVariableSpecified {
        get {
            return (this.MatchVariable.Count != 0);
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("languageMatch", Namespace="")]
    public System.Collections.ObjectModel.Collection<LanguageMatch> LanguageMatch {
        get {
            return this._languageMatch;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LanguageMatchSpecified {
        get {
            return (this.LanguageMatch.Count != 0);
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Type {
        get;
        set;
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("paradigmLocales", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("paradigmLocales", Namespace="", IsNullable=true)]
 public class ParadigmLocales {

    [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Locales {
        get;
        set;
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("matchVariable", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("matchVariable", Namespace="", IsNullable=true)]
 public class MatchVariable {
    
    [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Id {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Value {
        get;
        set;
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("languageMatch", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("languageMatch", Namespace="", IsNullable=true)]
 public class LanguageMatch {
    
    [System.Xml.Serialization.XmlAttributeAttribute("desired", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Desired {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("supported", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Supported {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("percent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Percent {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("distance", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Distance {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("oneway", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public LanguageMatchOneway OnewayValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool OnewayValueSpecified {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public LanguageMatchOneway? Oneway {
        get {
            if ((this.OnewayValueSpecified == true)) {
                return this.OnewayValue;
            }
            else {
                return null;
            }
        }
        set {
            this.OnewayValue = value.GetValueOrDefault();
            this.OnewayValueSpecified = value.HasValue;
        }
    }
  }
  
}
