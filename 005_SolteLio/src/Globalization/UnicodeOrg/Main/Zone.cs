/*
 * Represents a zone XML element for XmlSerializer. It has an optional alias child, repeated long,
 * short, commonlyUsed, exemplarCity and special children, and the type, alt, draft, standard,
 * references and validSubLocales attributes. It matches the metazone shape with exemplarCity added
 * as a fifth list. All five lists are getter-only and created in the constructor, since the
 * serializer appends parsed children to the existing instance. Each list has a Specified flag
 * computed from its count. The draft attribute is held as a raw enum, a flag and a nullable
 * wrapper that keeps the two together.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
  [global::System.SerializableAttribute()]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.Xml.Serialization.XmlTypeAttribute("zone", Namespace="", AnonymousType=true)]
  [global::System.Xml.Serialization.XmlRootAttribute("zone", Namespace="", IsNullable=false)]
  public class Zone {
    
    /// <summary>
    /// Private backing lists; XmlSerializer reads and fills them through the properties, not
    /// directly.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Long> longField;
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Short> shortField;
    
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<CommonlyUsed> commonlyUsedField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<ExemplarCity> exemplarCityField;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<Special> specialField;

    /// <summary>
    /// Single optional child; if it is absent in the XML, this is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
    public Alias Alias {
      get;
      set;
    }
    
    /// <summary>
    /// Items are written as repeated long children directly under zone, one per item, in list
    /// order.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("long", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<Long> Long {
      get {
        return this.longField;
      }
    }
    
    /// <summary>
    /// Derived on each call from Count, so adding or removing items updates it with no extra step.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LongSpecified {
      get {
        return (this.Long.Count != 0);
      }
    }

    /// <summary>
    /// All five lists exist from construction on. Reading adds each matching child to them, and a
    /// null list would make the first such add fail.
    /// </summary>
    public Zone() {
      this.longField = new global::System.Collections.ObjectModel.Collection<Long>();
      this.shortField = new global::System.Collections.ObjectModel.Collection<Short>();
      this.commonlyUsedField = new global::System.Collections.ObjectModel.Collection<CommonlyUsed>();
      this.exemplarCityField = new global::System.Collections.ObjectModel.Collection<ExemplarCity>();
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
    
    /// <summary>
    /// Each exemplarCity child carries its own text and attributes, so several can sit side by
    /// side, for example with different alt tokens.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("exemplarCity", Namespace="")]
    public global::System.Collections.ObjectModel.Collection<ExemplarCity> ExemplarCity {
      get {
        return this.exemplarCityField;
      }
    }
    
    /// <summary>
    /// False for a new zone; true once any exemplarCity item is present.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ExemplarCitySpecified {
      get {
        return (this.ExemplarCity.Count != 0);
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
    /// Kept as raw attribute text; no parsing or validation happens here.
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
    public ZoneDraft DraftValue {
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
    /// A null assignment stores the default enum value and a false flag. After that, reading
    /// returns null and draft is not written.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public global::System.Nullable<ZoneDraft> Draft {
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
    /// String attribute that shares its name with the Standard element type but has no link to it
    /// in this class.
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
    
    /// <summary>
    /// Left as one unsplit string, unlike alt, which is read as NMTOKENS.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string ValidSubLocales {
      get;
      set;
    }
  }
}
