/*
 * Represents an exemplarCity XML element for XmlSerializer. The element's text goes to Text, and
 * the alt, draft and references attributes become properties. Alt is read as NMTOKENS, so a value
 * such as "a b" becomes a two-item array. The optional draft attribute is stored as DraftValue
 * plus DraftValueSpecified, with Draft as a nullable front for both.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [global::System.SerializableAttribute()]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.Xml.Serialization.XmlTypeAttribute("exemplarCity", Namespace="")]
  [global::System.Xml.Serialization.XmlRootAttribute("exemplarCity", Namespace="", IsNullable=false)]
  public class ExemplarCity {
    
    [global::System.Xml.Serialization.XmlTextAttribute(DataType="string")]
    public string Text {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Alt {
      get;
      set;
    }
    
    /// <summary>
    /// Holds the enum default, not a real value, when DraftValueSpecified is false.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public ExemplarCityDraft DraftValue {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public bool DraftValueSpecified {
      get;
      set;
    }

    /// <summary>
    /// Reads as null unless the flag is set. Assigning a value sets both fields in one step, which
    /// keeps them from drifting apart.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<ExemplarCityDraft> Draft {
      get {
        if (this.DraftValueSpecified) {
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
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string References {
      get;
      set;
    }
  }
}
