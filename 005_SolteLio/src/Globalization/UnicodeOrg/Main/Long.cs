/*
 * Represents a long XML element for XmlSerializer. It has an optional alias child, repeated
 * generic, standard, daylight and special children, and the alt, draft, references and
 * validSubLocales attributes. Each repeated child is a read-only collection created in the
 * constructor and filled by the serializer while reading. Each collection has a computed Specified
 * flag that is true once it has items. The optional draft attribute uses the raw value, Specified
 * flag and nullable wrapper pattern.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [global::System.SerializableAttribute()]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.Xml.Serialization.XmlTypeAttribute("long", Namespace="", AnonymousType=true)]
  [global::System.Xml.Serialization.XmlRootAttribute("long", Namespace="", IsNullable=false)]
  public class Long {
    
    /// <summary>
    /// Backing stores for the four child lists; the serializer reaches them only through the public
    /// getters.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Generic> genericField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Standard> standardField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Daylight> daylightField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Special> specialField;

    /// <summary>
    /// A single optional alias child; it stays null when the element has none.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
    public Alias Alias {
      get;
      set;
    }
    
    /// <summary>
    /// XmlElement on a collection makes each item a direct generic child with no wrapping element.
    /// The getter has no setter, so callers add and remove items in place.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("generic", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Generic> Generic {
      get {
        return this.genericField;
      }
    }
    
    /// <summary>
    /// Derived from Count, so it needs no upkeep: after adding two items it is true, and after
    /// clearing it is false again.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GenericSpecified {
      get {
        return (this.Generic.Count != 0);
      }
    }

    /// <summary>
    /// The collections must exist before reading starts. The serializer adds each parsed child to
    /// the collection the getter returns instead of assigning a new one.
    /// </summary>
    public Long() {
      this.genericField = new global::System.Collections.ObjectModel.Collection<Generic>();
      this.standardField = new global::System.Collections.ObjectModel.Collection<Standard>();
      this.daylightField = new global::System.Collections.ObjectModel.Collection<Daylight>();
      this.specialField = new global::System.Collections.ObjectModel.Collection<Special>();
    }
    
    [global::System.Xml.Serialization.XmlElementAttribute("standard", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Standard> Standard {
      get {
        return this.standardField;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StandardSpecified {
      get {
        return (this.Standard.Count != 0);
      }
    }
    
    [global::System.Xml.Serialization.XmlElementAttribute("daylight", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Daylight> Daylight {
      get {
        return this.daylightField;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DaylightSpecified {
      get {
        return (this.Daylight.Count != 0);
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
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
    public string[] Alt {
      get;
      set;
    }
    
    [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public LongDraft DraftValue {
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
    /// Null when draft is absent; assigning null clears the flag and resets DraftValue to its
    /// default.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<LongDraft> Draft {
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
    
    /// <summary>
    /// Kept as one string; the value is not split into tokens the way alt is.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string ValidSubLocales {
      get;
      set;
    }
  }
}
