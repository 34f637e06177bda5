/*
 * Maps a months XML element for XmlSerializer. It holds an optional alias and repeatable default,
 * monthContext and special children, with attributes alt, draft, standard, references and
 * validSubLocales. The parsed data runs from months through MonthContext and MonthWidth down to
 * Month. The constructor creates the three collections that the serializer fills by appending,
 * because their properties are get-only. When writing, the Specified properties leave out empty
 * lists, and draft is written only when its flag is set.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{

    [global::System.Xml.Serialization.XmlTypeAttribute("months", Namespace = "", AnonymousType = true)]
    [global::System.Xml.Serialization.XmlRootAttribute("months",
        Namespace = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Months
    {
        
        [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace = "")]
        public Alias Alias { get; set; }
        
        /// <summary>
        /// Each default child is appended as its own Default object, so repeated default elements
        /// keep their input order.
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
                return this.Default.Count != 0;
            }
        }
        
        /// <summary>
        /// All three collections are created here, so parsing can add children to them and code can
        /// iterate them without a null check.
        /// </summary>
        public Months()
        {
            this._default = new global::System.Collections.ObjectModel.Collection<Default>();
            this._monthContext = new global::System.Collections.ObjectModel.Collection<MonthContext>();
            this._special = new global::System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <summary>
        /// Each monthContext child becomes one entry, so an input with a format context and a
        /// stand-alone context yields two items.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("monthContext", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<MonthContext> MonthContext
        {
            get
            {
                return this._monthContext;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthContextSpecified
        {
            get
            {
                return this.MonthContext.Count != 0;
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
        /// <summary>
        /// This is true only when at least one special child is present, so an empty list writes no
        /// special elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified
        {
            get
            {
                return this.Special.Count != 0;
            }
        }
        
        /// <summary>
        /// The alt attribute's whitespace-separated tokens become separate array items, and a null
        /// array writes no attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt { get; set; }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthsDraft DraftValue { get; set; }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <summary>
        /// Draft maps the presence flag to null: with the flag false it returns null, even though
        /// DraftValue still holds an enum value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthsDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return default(MonthsDraft?);
                }
            }
            set
            {
                // Assigning null keeps the enum's default value in DraftValue but clears
                // DraftValueSpecified, which drops the draft attribute from output.
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// These string attributes are copied as-is, and a null value writes nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("standard", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Standard { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string ValidSubLocales { get; set; }
    
        #region Private fields
        /// <summary>
        /// These lists back the get-only properties and are created only in the constructor.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Default> _default;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<MonthContext> _monthContext;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Special> _special;
        #endregion
    }
}
