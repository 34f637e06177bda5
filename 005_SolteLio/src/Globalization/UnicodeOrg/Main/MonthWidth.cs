/*
 * Maps a monthWidth XML element for XmlSerializer. It holds an optional alias, month and special
 * children kept in collections, a required type enum, and the optional attributes alt, draft,
 * standard, references and validSubLocales. The constructor creates the month and special
 * collections, because the serializer adds parsed children to existing collections rather than
 * assigning new ones. When writing, empty collections and null strings are skipped, as is draft
 * while its flag is clear. Type is always written.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [global::System.Xml.Serialization.XmlTypeAttribute("monthWidth", Namespace = "", AnonymousType = true)]
    [global::System.Xml.Serialization.XmlRootAttribute("monthWidth",
        Namespace = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MonthWidth
    {
        [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace = "")]
        public Alias Alias { get; set; }
        
        /// <summary>
        /// Every month child under this width is appended in order, so a width with twelve month
        /// elements yields a twelve-item collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("month", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Month> Month
        {
            get
            {
                return this._month;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthSpecified
        {
            get
            {
                // The serializer reads this before writing the month list, and an empty list
                // yields false and no output.
                return this.Month.Count != 0;
            }
        }
        
        /// <summary>
        /// This creates the month and special collections before any parsing, so their getters can
        /// be used immediately.
        /// </summary>
        public MonthWidth()
        {
            this._month = new global::System.Collections.ObjectModel.Collection<Month>();
            this._special = new global::System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <summary>
        /// Special children here are collected just as they are on the sibling types, by appending
        /// to the existing list.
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
        /// Type has no presence flag, so it always appears in output. If it is missing from the
        /// input, the enum's default value stays in place.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("type", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthWidthType Type { get; set; }
        
        /// <summary>
        /// Whitespace separates the tokens in the alt attribute, so alt="x y" becomes two array
        /// items.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt { get; set; }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthWidthDraft DraftValue { get; set; }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <summary>
        /// Draft reports null unless DraftValueSpecified is true. This separates a draft attribute
        /// that is absent from one that holds the enum's first value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthWidthDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return default(MonthWidthDraft?);
                }
            }
            set
            {
                // Writing the value and the flag from the same nullable keeps them consistent, and
                // assigning null also stops the draft attribute from being written.
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Standard, References and ValidSubLocales are passed through unchanged as strings and are
        /// omitted from output when null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("standard", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Standard { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string ValidSubLocales { get; set; }
        
        #region Private fields
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Month> _month;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Special> _special;
        #endregion
    }
}
