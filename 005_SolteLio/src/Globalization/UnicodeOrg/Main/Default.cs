/*
 * Maps a default XML element, which carries an optional list of special children and the type,
 * choice, alt, draft and references attributes, for XmlSerializer. The constructor must create the
 * special collection because its property has no setter, and the serializer appends parsed
 * children to it. The draft attribute is stored as a raw enum and a presence flag, and Draft
 * combines them into one nullable value.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [global::System.Xml.Serialization.XmlTypeAttribute("default", Namespace = "", AnonymousType = true)]
    [global::System.Xml.Serialization.XmlRootAttribute("default",
        Namespace = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Default
    {
        /// <summary>
        /// Each special child element becomes one item, appended in document order to the
        /// collection made in the constructor.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("special", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Special> Special
        {
            get
            {
                return this._special;
            }
        }
        /// <summary>
        /// This is false for an empty list, so an object that never received special children
        /// writes none back.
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
        /// This must run before any special element is parsed; otherwise the get-only property
        /// would have no collection to receive items.
        /// </summary>
        public Default()
        {
            this._special = new global::System.Collections.ObjectModel.Collection<Special>();
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("type", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKEN")]
        public string Type { get; set; }
        
        /// <summary>
        /// Like Type, choice is held as a single raw token and is omitted on output when null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("choice", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKEN")]
        public string Choice { get; set; }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt { get; set; }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DefaultDraft DraftValue { get; set; }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <summary>
        /// This returns null unless the flag is set. Setting it writes both the backing value and
        /// the flag, so the two never disagree.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public DefaultDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return default(DefaultDraft?);
                }
            }
            set
            {
                // If value is null, GetValueOrDefault yields the enum's default value, and the
                // flag becoming false hides that value from Draft and from the output.
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References { get; set; }
        
        #region Private fields
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Special> _special;
        #endregion
    }
}
