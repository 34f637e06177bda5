/*
 * Maps only the attributes of a singleCountries element for XmlSerializer, since the class has no
 * text or child element members. Those attributes are list, alt, draft and references. Draft is
 * optional and is kept as a raw enum value, a Specified flag and a nullable wrapper over both.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [global::System.SerializableAttribute()]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.Xml.Serialization.XmlTypeAttribute("singleCountries", Namespace="", AnonymousType=true)]
  [global::System.Xml.Serialization.XmlRootAttribute("singleCountries", Namespace="", IsNullable=false)]
  public class SingleCountries {
    
    /// <summary>
    /// Unlike Alt, list is typed as a plain string, so the serializer keeps the whole attribute
    /// value as one string without splitting on whitespace.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("list", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string List {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Alt {
      get;
      set;
    }
    
    /// <summary>
    /// Stays at the enum default when the attribute is missing; check DraftValueSpecified or use
    /// Draft.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public SingleCountriesDraft DraftValue {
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
    /// Returns null when the flag is false. A null assignment clears the flag, so the attribute is
    /// left out on writing.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<SingleCountriesDraft> Draft {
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
