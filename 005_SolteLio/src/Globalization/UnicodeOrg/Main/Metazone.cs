/*
 * Represents a metazone XML element for XmlSerializer. It has an optional alias child, repeated
 * long, short, commonlyUsed and special children, and the type, alt, draft, standard, references
 * and validSubLocales attributes. Each repeated child list is created in the constructor and
 * exposed only through a getter, because the serializer fills the existing list while reading. A
 * computed Specified flag reports whether the list has any items. Nested long and short entries
 * carry their own generic, standard and daylight lists, so one metazone element holds a small
 * tree.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [global::System.SerializableAttribute()]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.Xml.Serialization.XmlTypeAttribute("metazone", Namespace="", AnonymousType=true)]
  [global::System.Xml.Serialization.XmlRootAttribute("metazone", Namespace="", IsNullable=false)]
  public class Metazone {
    
    /// <summary>
    /// The serializer works through the public getters, not these private fields.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Long> longField;
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Short> shortField;
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<CommonlyUsed> commonlyUsedField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Special> specialField;

    /// <summary>
    /// Stays null when no alias child is present.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
    public Alias Alias {
      get;
      set;
    }
    
    /// <summary>
    /// Every long child is added as its own item, with no wrapper element; the list can hold any
    /// number, including none.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("long", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Long> Long {
      get {
        return this.longField;
      }
    }
    
    /// <summary>
    /// Computed from Count rather than stored, so it always matches the list: true after one Add,
    /// false after Clear.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LongSpecified {
      get {
        return (this.Long.Count != 0);
      }
    }

    /// <summary>
    /// Allocating all four lists up front lets reading append to them and lets callers add items
    /// without a null check.
    /// </summary>
    public Metazone() {
      this.longField = new global::System.Collections.ObjectModel.Collection<Long>();
      this.shortField = new global::System.Collections.ObjectModel.Collection<Short>();
      this.commonlyUsedField = new global::System.Collections.ObjectModel.Collection<CommonlyUsed>();
      this.specialField = new global::System.Collections.ObjectModel.Collection<Special>();
    }
    
    [global::System.Xml.Serialization.XmlElementAttribute("short", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Short> Short {
      get {
        return this.shortField;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ShortSpecified {
      get {
        return (this.Short.Count != 0);
      }
    }
    
    /// <summary>
    /// Holds commonlyUsed children, each with its own optional used and draft attributes.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("commonlyUsed", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<CommonlyUsed> CommonlyUsed {
      get {
        return this.commonlyUsedField;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CommonlyUsedSpecified {
      get {
        return (this.CommonlyUsed.Count != 0);
      }
    }
    
    [global::System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Special> Special {
      get {
        return this.specialField;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SpecialSpecified {
      get {
        return (this.Special.Count != 0);
      }
    }
    
    /// <summary>
    /// Kept as a plain string; nothing here checks its format.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("type", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Type {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Alt {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public MetazoneDraft DraftValue {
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
    /// Gives null while DraftValueSpecified is false. Assigning a value writes both DraftValue and
    /// the flag, and assigning null resets them.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<MetazoneDraft> Draft {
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
    
    /// <summary>
    /// This standard is a string attribute, a separate member from the Standard element lists
    /// inside Long and Short.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("standard", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Standard {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string References {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string ValidSubLocales {
      get;
      set;
    }
  }
}
