/*
 * Maps a monthContext XML element for XmlSerializer. It holds an optional alias, repeatable
 * default, monthWidth and special children, and attributes for type, alt, draft, standard,
 * references and validSubLocales. The monthWidth entries in turn hold the month elements. The
 * constructor prepares the three collections, which the serializer fills by appending because the
 * properties are get-only. When writing, empty collections and an unset draft produce no output,
 * but the enum type attribute is always emitted.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [global::System.Xml.Serialization.XmlTypeAttribute("monthContext", Namespace = "", AnonymousType = true)]
    [global::System.Xml.Serialization.XmlRootAttribute("monthContext",
        Namespace = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MonthContext
    {
        [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace = "")]
        public Alias Alias { get; set; }
        
        /// <summary>
        /// Each default child becomes one Default object added here. Repeated default elements are
        /// all kept, not merged into one.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("default", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Default> Default
        {
            get
            {
                return this._default;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified
        {
            get
            {
                // With no default children, this reports false, so none are written back.
                return this.Default.Count != 0;
            }
        }
        
        /// <summary>
        /// This creates the default, monthWidth and special collections, so all three getters
        /// return a usable, possibly empty, list from the start.
        /// </summary>
        public MonthContext()
        {
            this._default = new global::System.Collections.ObjectModel.Collection<Default>();
            this._monthWidth = new global::System.Collections.ObjectModel.Collection<MonthWidth>();
            this._special = new global::System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <summary>
        /// Each monthWidth child adds one entry. Several widths under one context are kept side by
        /// side, in input order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("monthWidth", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<MonthWidth> MonthWidth
        {
            get
            {
                return this._monthWidth;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthWidthSpecified
        {
            get
            {
                return this.MonthWidth.Count != 0;
            }
        }
        /// <summary>
        /// Special children follow the same append-only pattern as the other collections here.
        /// </summary>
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
        /// Type is a required enum with no Specified flag, so it is always serialized. If the input
        /// omits it, the enum's default value remains.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("type", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthContextType Type { get; set; }
        
        /// <summary>
        /// The whitespace-separated alt tokens are split into array items on reading and joined
        /// with single spaces on writing.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt { get; set; }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthContextDraft DraftValue { get; set; }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <summary>
        /// This reads as null until a draft attribute is parsed or a non-null value is assigned.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthContextDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return default(MonthContextDraft?);
                }
            }
            set
            {
                // The value is stored before the flag, and both come from the same nullable, so a
                // null assignment leaves the enum's default value marked as not present.
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// These three attributes are plain strings, and a null value writes no attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("standard", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Standard { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string ValidSubLocales { get; set; }
        
        #region Private fields
        /// <summary>
        /// These back the three get-only collection properties and are assigned once, in the
        /// constructor.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Default> _default;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<MonthWidth> _monthWidth;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Special> _special;
        #endregion
    }
}
