/*
 * Represents a short XML element for XmlSerializer, with the same shape as long. It has one
 * optional alias child, lists of generic, standard, daylight and special children, and the alt,
 * draft, references and validSubLocales attributes. The lists have getters only and are allocated
 * in the constructor so that reading can append to them. Their Specified flags are computed from
 * the item count. Draft follows the value-plus-flag pattern behind a nullable Draft.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [global::System.SerializableAttribute()]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.Xml.Serialization.XmlTypeAttribute("short", Namespace="", AnonymousType=true)]
  [global::System.Xml.Serialization.XmlRootAttribute("short", Namespace="", IsNullable=false)]
  public class Short {
    
    /// <summary>
    /// Private backing lists, exposed read-only through the properties below.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Generic> genericField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Standard> standardField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Daylight> daylightField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Special> specialField;

    [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
    public Alias Alias {
      get;
      set;
    }
    
    /// <summary>
    /// Each generic child becomes one item, appended in the order it appears in the document.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("generic", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Generic> Generic {
      get {
        return this.genericField;
      }
    }
    
    /// <summary>
    /// Read-only and computed, so the serializer cannot set it while reading. It reports true as
    /// soon as the list holds one item.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GenericSpecified {
      get {
        return (this.Generic.Count != 0);
      }
    }

    /// <summary>
    /// Without these allocations the getters would return null. Reading any generic, standard,
    /// daylight or special child would then fail, since the serializer adds to the existing list.
    /// </summary>
    public Short() {
      this.genericField = new global::System.Collections.ObjectModel.Collection<Generic>();
      this.standardField = new global::System.Collections.ObjectModel.Collection<Standard>();
      this.daylightField = new global::System.Collections.ObjectModel.Collection<Daylight>();
      this.specialField = new global::System.Collections.ObjectModel.Collection<Special>();
    }
    
    /// <summary>
    /// The Standard type here is the element class, not the string attribute of the same name on
    /// Zone and Metazone.
    /// </summary>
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
    
    /// <summary>
    /// Holds the enum default when draft was not read; its flag tells the two cases apart.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public ShortDraft DraftValue {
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
    /// Returns DraftValue only while the flag is true; a null assignment stores the enum default
    /// and clears the flag.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<ShortDraft> Draft {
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
    /// Mapped as a plain string attribute and left unparsed.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string ValidSubLocales {
      get;
      set;
    }
  }
}
