/*
 * Maps a calendar XML element onto an object for System.Xml.Serialization.XmlSerializer. Single
 * child elements are held as plain properties, and the repeatable am, pm, fields and special
 * children are held as collections. The element's attributes map to string, string-array and
 * nullable-enum properties. The constructor must create the four collections before the serializer
 * runs, because it can only add to the collections already there. When the object is written back,
 * each Specified property tells the serializer whether the matching member produces any output.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [global::System.Xml.Serialization.XmlTypeAttribute("calendar", Namespace = "", AnonymousType = true)]
    [global::System.Xml.Serialization.XmlRootAttribute("calendar",
        Namespace = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Calendar
    {
        
        /// <summary>
        /// Each single child element maps to one reference property. The property stays null when
        /// the element is absent from the input, and a null property writes no element, so the
        /// input's shape survives a round trip.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace = "")]
        public Alias Alias { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("months", Namespace = "")]
        public Months Months { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("monthNames", Namespace = "")]
        public MonthNames MonthNames { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("monthAbbr", Namespace = "")]
        public MonthAbbr MonthAbbr { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("monthPatterns", Namespace = "")]
        public MonthPatterns MonthPatterns { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("days", Namespace = "")]
        public Days Days { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("dayNames", Namespace = "")]
        public DayNames DayNames { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("dayAbbr", Namespace = "")]
        public DayAbbr DayAbbr { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("quarters", Namespace = "")]
        public Quarters Quarters { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("week", Namespace = "")]
        public Week Week { get; set; }
        
        /// <summary>
        /// This property has no setter, so the serializer fills it by calling Add on the collection
        /// the constructor made, once for each am element in document order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("am", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Am> Am
        {
            get
            {
                return this._am;
            }
        }
        /// <summary>
        /// The serializer checks this before it writes the am elements: with zero items it is false
        /// and nothing is written, and with two items it is true and both are written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmSpecified
        {
            get
            {
                return this.Am.Count != 0;
            }
        }
        
        /// <summary>
        /// This creates all four collections up front, so their getters never return null, even on
        /// an object built in code that was never deserialized. Without this step, reading XML that
        /// holds any of those elements would have no collection to add to.
        /// </summary>
        public Calendar()
        {
            this._am = new global::System.Collections.ObjectModel.Collection<Am>();
            this._pm = new global::System.Collections.ObjectModel.Collection<Pm>();
            this._fields = new global::System.Collections.ObjectModel.Collection<Fields>();
            this._special = new global::System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <summary>
        /// Like Am, this is filled by adding to the instance the constructor created.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("pm", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Pm> Pm
        {
            get
            {
                return this._pm;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PmSpecified
        {
            get
            {
                return this.Pm.Count != 0;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("dayPeriods", Namespace = "")]
        public DayPeriods DayPeriods { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("eras", Namespace = "")]
        public Eras Eras { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("cyclicNameSets", Namespace = "")]
        public CyclicNameSets CyclicNameSets { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("dateFormats", Namespace = "")]
        public DateFormats DateFormats { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("timeFormats", Namespace = "")]
        public TimeFormats TimeFormats { get; set; }
        
        [global::System.Xml.Serialization.XmlElementAttribute("dateTimeFormats", Namespace = "")]
        public DateTimeFormats DateTimeFormats { get; set; }
        
        /// <summary>
        /// Any number of fields elements may appear, and each one adds a separate item here rather
        /// than replacing an earlier one.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("fields", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Fields> Fields
        {
            get
            {
                return this._fields;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldsSpecified
        {
            get
            {
                return this.Fields.Count != 0;
            }
        }
        [global::System.Xml.Serialization.XmlElementAttribute("special", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Special> Special
        {
            get
            {
                return this._special;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified
        {
            get
            {
                return this.Special.Count != 0;
            }
        }
        
        /// <summary>
        /// The type attribute is kept as a raw token. A null value writes no attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("type", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKEN")]
        public string Type { get; set; }
        
        /// <summary>
        /// The serializer splits the whitespace-separated token list, so alt="a b" reads as an
        /// array of two strings, and it joins them with spaces again when writing.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt { get; set; }
        
        /// <summary>
        /// This is the raw enum behind Draft. It means something only while DraftValueSpecified is
        /// true, and it is hidden from the editor so that callers use Draft instead.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CalendarDraft DraftValue { get; set; }
        
        /// <summary>
        /// The serializer sets this to true when a draft attribute is read. When writing, it emits
        /// the attribute only while this is true.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <summary>
        /// This exposes the draft attribute as a nullable value: the getter returns null whenever
        /// the flag is false, whatever DraftValue holds.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public CalendarDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return default(CalendarDraft?);
                }
            }
            set
            {
                // Assigning null stores the enum's default value and clears the flag, so Draft
                // reads null again and no attribute is written. Assigning a value stores it and
                // sets the flag.
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Standard, References and ValidSubLocales are free-form strings copied as-is, and each is
        /// omitted from output while null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("standard", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Standard { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string ValidSubLocales { get; set; }
        
        #region Private fields
        /// <summary>
        /// These hold the collections behind the get-only properties, and they are set only in the
        /// constructor.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Am> _am;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Pm> _pm;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Fields> _fields;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Special> _special;
        #endregion
    }
}
