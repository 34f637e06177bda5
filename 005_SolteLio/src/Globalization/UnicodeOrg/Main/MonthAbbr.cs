/*
 * Maps a monthAbbr XML element for XmlSerializer: an optional alias, any number of month and
 * special children, and an optional draft attribute. The constructor creates both collections,
 * because the properties are get-only and the serializer appends parsed children to them. The
 * Specified properties suppress empty lists on output, and Draft presents the draft value and its
 * presence flag as one nullable enum.
 */
namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [global::System.Xml.Serialization.XmlTypeAttribute("monthAbbr", Namespace = "", AnonymousType = true)]
    [global::System.Xml.Serialization.XmlRootAttribute("monthAbbr",
        Namespace = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MonthAbbr
    {
        [global::System.Xml.Serialization.XmlElementAttribute("alias", Namespace = "")]
        public Alias Alias { get; set; }
        
        /// <summary>
        /// Each month child is appended in document order, so its position in the collection
        /// matches its position in the input.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("month", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Month> Month
        {
            get {
                return this._month;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthSpecified
        {
            get {
                // If Month is empty, this reports false and no month elements are written.
                return this.Month.Count != 0;
            }
        }
        
        /// <summary>
        /// Both collections must exist before deserialization begins, or the get-only properties
        /// would have nothing for the parser to add to.
        /// </summary>
        public MonthAbbr()
        {
            this._month = new global::System.Collections.ObjectModel.Collection<Month>();
            this._special = new global::System.Collections.ObjectModel.Collection<Special>();
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("special", Namespace = "")]
        public global::System.Collections.ObjectModel.Collection<Special> Special
        {
            get {
                return this._special;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified
        {
            get {
                return this.Special.Count != 0;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Xml.Serialization.XmlAttributeAttribute("draft", Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MonthAbbrDraft DraftValue { get; set; }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <summary>
        /// Draft returns null while DraftValueSpecified is false, so a monthAbbr element without a
        /// draft attribute reads as null rather than as the enum's first value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public MonthAbbrDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return default(MonthAbbrDraft?);
                }
            }
            set
            {
                // The setter keeps the value and the flag in step, so Draft = null both clears the
                // flag and stops the attribute from being written.
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        #region Private fields
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Month> _month;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Special> _special;
        #endregion
    }
}
