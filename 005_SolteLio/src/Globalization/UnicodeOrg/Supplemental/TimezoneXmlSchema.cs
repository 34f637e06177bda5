namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
  using System.Xml.Serialization;
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("metaZones", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("metaZones", Namespace="", IsNullable=true)]
 public class MetaZones {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<Timezone> _metazoneInfo;
    
    [System.Xml.Serialization.XmlArrayAttribute("metazoneInfo", Namespace="")]
    [System.Xml.Serialization.XmlArrayItemAttribute("timezone", Namespace="")]
    public System.Collections.ObjectModel.Collection<Timezone> MetazoneInfo {
        get {
            return this._metazoneInfo;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MetazoneInfoSpecified {
        get {
            return (this.MetazoneInfo.Count != 0);
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("mapTimezones", Namespace="")]
    public MapTimezones MapTimezones {
        get;
        set;
    }

    public MetaZones()
    {
      this._metazoneInfo = new System.Collections.ObjectModel.Collection<Timezone>();
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("primaryZones", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("primaryZones", Namespace="", IsNullable=true)]
 public class PrimaryZones {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<PrimaryZone> _primaryZone;
    
    [System.Xml.Serialization.XmlElementAttribute("primaryZone", Namespace="")]
    public System.Collections.ObjectModel.Collection<PrimaryZone> PrimaryZone {
        get {
            return this._primaryZone;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PrimaryZoneSpecified {
        get {
            return (this.PrimaryZone.Count != 0);
        }
    }

    public PrimaryZones()
    {
      this._primaryZone = new System.Collections.ObjectModel.Collection<PrimaryZone>();
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("primaryZone", Namespace="")]
  [System.Xml.Serialization.XmlRootAttribute("primaryZone", Namespace="", IsNullable=true)]
 public class PrimaryZone {
    
    [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
    public string Text {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("iso3166", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
    public string Iso3166 {
        get;
        set;
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute("windowsZones", Namespace="", AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute("windowsZones", Namespace="", IsNullable=true)]
 public class WindowsZones {
    
    [System.Xml.Serialization.XmlElementAttribute("mapTimezones", Namespace="")]
    public MapTimezones MapTimezones {
        get;
        set;
    }
  }
}
