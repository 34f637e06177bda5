/*
 * Represents one commonlyUsed XML element for XmlSerializer. Its character content maps to Text,
 * and its used, alt, draft and references attributes map to properties. The two enum-typed
 * attributes, used and draft, are optional. Each is stored as a raw value plus a Specified flag,
 * which the serializer reads when writing and sets when reading. A nullable wrapper keeps that
 * pair consistent for callers.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [global::System.SerializableAttribute()]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.Xml.Serialization.XmlTypeAttribute("commonlyUsed", Namespace="")]
  [global::System.Xml.Serialization.XmlRootAttribute("commonlyUsed", Namespace="", IsNullable=false)]
  public class CommonlyUsed {
    
    /// <summary>
    /// Takes the element's text content, not a child element or attribute.
    /// </summary>
    [global::System.Xml.Serialization.XmlTextAttribute(DataType="string")]
    public string Text {
      get;
      set;
    }
    
    /// <summary>
    /// Raw used value. When the attribute is absent it stays at the enum default, so read it only
    /// together with UsedValueSpecified.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("used", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public CommonlyUsedUsed UsedValue {
      get;
      set;
    }
    
    /// <summary>
    /// The serializer follows the Specified naming pattern: it writes used only when this is true,
    /// and sets it to true when it reads the attribute.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public bool UsedValueSpecified {
      get;
      set;
    }

    /// <summary>
    /// Get returns null whenever the flag is false. Set with null stores the enum default and
    /// clears the flag, so the attribute is left out on output.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<CommonlyUsedUsed> Used
    {
      get
      {
        if (this.UsedValueSpecified)
        {
          return this.UsedValue;
        }
        else
        {
          return null;
        }
      }
      set
      {
        this.UsedValue = value.GetValueOrDefault();
        this.UsedValueSpecified = value.HasValue;
      }
    }
    
    /// <summary>
    /// NMTOKENS means one attribute value whose whitespace-separated tokens become separate array
    /// items.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Alt {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public CommonlyUsedDraft DraftValue {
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
    /// Same pairing as Used, applied to the draft attribute.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<CommonlyUsedDraft> Draft {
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
