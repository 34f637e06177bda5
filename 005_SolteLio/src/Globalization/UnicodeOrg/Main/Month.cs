/*
 * Maps a month XML element for XmlSerializer. Its character content is kept in Text, any cp
 * children are collected in Cp, and its attributes map to a required enum, two optional enums, a
 * token list and a string. The two optional enum attributes, yeartype and draft, each use a value,
 * a presence flag and a nullable wrapper. That way an absent attribute reads as null and is not
 * written back. The constructor creates Cp before parsing, because the property offers no setter.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [global::System.Xml.Serialization.XmlTypeAttribute("month", Namespace = "", AnonymousType = true)]
    [global::System.Xml.Serialization.XmlRootAttribute("month",
        Namespace = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Month
    {
        /// <summary>
        /// Each cp child is appended here in the order it appears. The collection exists from
        /// construction, so it is empty rather than null when no cp element is present.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("cp", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<CodePoint> Cp
        {
            get
            {
                return this._cp;
            }
        }
        /// <summary>
        /// For two cp items this is true, and both are written. For zero items it is false, and
        /// none are written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpSpecified
        {
            get
            {
                return this.Cp.Count != 0;
            }
        }
        
        /// <summary>
        /// This creates the cp collection that the get-only property returns.
        /// </summary>
        public Month()
        {
            this._cp = new global::System.Collections.ObjectModel.Collection<CodePoint>();
        }
        
        /// <summary>
        /// Type has no Specified flag, so it is always written. When the attribute is missing on
        /// input, it keeps the enum's default value rather than becoming null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("type", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthType Type { get; set; }
        
        /// <summary>
        /// This is the raw yeartype value, which counts only while YeartypeValueSpecified is true.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("yeartype", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthYeartype YeartypeValue { get; set; }
        
        /// <summary>
        /// The serializer sets this to true on reading a yeartype attribute. When writing, it emits
        /// the attribute only while this is true.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool YeartypeValueSpecified { get; set; }
        
        /// <summary>
        /// This returns null when no yeartype was read or set, and otherwise returns the stored
        /// enum value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthYeartype? Yeartype
        {
            get
            {
                if ((this.YeartypeValueSpecified == true))
                {
                    return this.YeartypeValue;
                }
                else
                {
                    return default(MonthYeartype?);
                }
            }
            set
            {
                // Setting null leaves the enum's default value in storage but clears the flag, so
                // the attribute disappears from output.
                this.YeartypeValue = value.GetValueOrDefault();
                this.YeartypeValueSpecified = value.HasValue;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("alt", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "NMTOKENS")]
        public string[] Alt { get; set; }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthDraft DraftValue { get; set; }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <summary>
        /// Draft follows the same value-plus-flag scheme as Yeartype, but with its own pair of
        /// backing members.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return default(MonthDraft?);
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("references", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string References { get; set; }
        
        /// <summary>
        /// This receives the element's character content, for example the visible month label, and
        /// is written back as text inside the element.
        /// </summary>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
        
        #region Private fields
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<CodePoint> _cp;
        #endregion
    }
}
