using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("metadata", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("metadata", Namespace="")]
    public class Metadata {
        
        private AttributeOrder _attributeOrder;
        
        private ElementOrder _elementOrder;
        
        private SerialElements _serialElements;
        
        private Suppress _suppress;
        
        private Validity _validity;
        
        private Alias _alias;
        
        private Deprecated _deprecated;
        
        private Distinguishing _distinguishing;
        
        private Blocking _blocking;
        
        private CoverageAdditions _coverageAdditions;
        
        private SkipDefaultLocale _skipDefaultLocale;
        
        private DefaultContent _defaultContent;
        
        private MetadataDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attributeOrder", Namespace="")]
        public AttributeOrder AttributeOrder {
            get {
                return this._attributeOrder;
            }
            set {
                this._attributeOrder = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("elementOrder", Namespace="")]
        public ElementOrder ElementOrder {
            get {
                return this._elementOrder;
            }
            set {
                this._elementOrder = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serialElements", Namespace="")]
        public SerialElements SerialElements {
            get {
                return this._serialElements;
            }
            set {
                this._serialElements = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("suppress", Namespace="")]
        public Suppress Suppress {
            get {
                return this._suppress;
            }
            set {
                this._suppress = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("validity", Namespace="")]
        public Validity Validity {
            get {
                return this._validity;
            }
            set {
                this._validity = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get {
                return this._alias;
            }
            set {
                this._alias = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deprecated", Namespace="")]
        public Deprecated Deprecated {
            get {
                return this._deprecated;
            }
            set {
                this._deprecated = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("distinguishing", Namespace="")]
        public Distinguishing Distinguishing {
            get {
                return this._distinguishing;
            }
            set {
                this._distinguishing = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blocking", Namespace="")]
        public Blocking Blocking {
            get {
                return this._blocking;
            }
            set {
                this._blocking = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("coverageAdditions", Namespace="")]
        public CoverageAdditions CoverageAdditions {
            get {
                return this._coverageAdditions;
            }
            set {
                this._coverageAdditions = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("skipDefaultLocale", Namespace="")]
        public SkipDefaultLocale SkipDefaultLocale {
            get {
                return this._skipDefaultLocale;
            }
            set {
                this._skipDefaultLocale = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("defaultContent", Namespace="")]
        public DefaultContent DefaultContent {
            get {
                return this._defaultContent;
            }
            set {
                this._defaultContent = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MetadataDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MetadataDraft? Draft {
            get
            {
                return DraftValueSpecified ? (MetadataDraft?)DraftValue : (MetadataDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("attributeOrder", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("attributeOrder", Namespace="")]
    public class AttributeOrder {
        
        private AttributeOrderDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _text;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AttributeOrderDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttributeOrderDraft? Draft {
            get
            {
                return DraftValueSpecified ? (AttributeOrderDraft?)DraftValue : (AttributeOrderDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("elementOrder", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("elementOrder", Namespace="")]
    public class ElementOrder {
        
        private ElementOrderDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _text;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ElementOrderDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementOrderDraft? Draft {
            get
            {
                return DraftValueSpecified ? (ElementOrderDraft?)DraftValue : (ElementOrderDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("serialElements", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("serialElements", Namespace="")]
    public class SerialElements {
        
        private SerialElementsDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _text;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SerialElementsDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SerialElementsDraft? Draft {
            get
            {
                return DraftValueSpecified ? (SerialElementsDraft?)DraftValue : (SerialElementsDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("suppress", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("suppress", Namespace="")]
    public class Suppress {

        private System.Collections.ObjectModel.Collection<Attributes> _attributes;
        
        private SuppressDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attributes", Namespace="")]
        public System.Collections.ObjectModel.Collection<Attributes> Attributes {
            get {
                return this._attributes;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttributesSpecified {
            get {
                return this.Attributes.Count != 0;
            }
        }

        public Suppress() {
            this._attributes = new System.Collections.ObjectModel.Collection<Attributes>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SuppressDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SuppressDraft? Draft {
            get
            {
                return DraftValueSpecified ? (SuppressDraft?)DraftValue : (SuppressDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("attributes", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("attributes", Namespace="")]
    public class Attributes {
        
        private string[] _elements;
        
        private string[] _attributes;
        
        private string _attributeValue;
        
        private AttributesDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("element", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Element {
            get {
                return this._elements;
            }
            set {
                this._elements = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("attribute", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Attribute {
            get {
                return this._attributes;
            }
            set {
                this._attributes = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("attributeValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string AttributeValue {
            get {
                return this._attributeValue;
            }
            set {
                this._attributeValue = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AttributesDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttributesDraft? Draft {
            get
            {
                return DraftValueSpecified ? (AttributesDraft?)DraftValue : (AttributesDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("validity", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("validity", Namespace="")]
    public class Validity {
        
        private System.Collections.ObjectModel.Collection<Variable> _variable;

        private System.Collections.ObjectModel.Collection<AttributeValues> _attributeValues;
        
        private ValidityDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Variable> Variable {
            get {
                return this._variable;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VariableSpecified {
            get {
                return this.Variable.Count != 0;
            }
        }

        public Validity() {
            this._variable = new System.Collections.ObjectModel.Collection<Variable>();
            this._attributeValues = new System.Collections.ObjectModel.Collection<AttributeValues>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attributeValues", Namespace="")]
        public System.Collections.ObjectModel.Collection<AttributeValues> AttributeValues {
            get {
                return this._attributeValues;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttributeValuesSpecified {
            get {
                return this.AttributeValues.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ValidityDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ValidityDraft? Draft {
            get
            {
                return DraftValueSpecified ? (ValidityDraft?)DraftValue : (ValidityDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("variable", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("variable", Namespace="")]
    public class Variable {
        
        private string _type;
        
        private string _id;
        
        private VariableDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _text;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public VariableDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VariableDraft? Draft {
            get
            {
                return DraftValueSpecified ? (VariableDraft?)DraftValue : (VariableDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("attributeValues", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("attributeValues", Namespace="")]
    public class AttributeValues {
        
        private string _dtds;
        
        private string _type;
        
        private string[] _elements;
        
        private string[] _attributes;
        
        private string _order;
        
        private AttributeValuesDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _text;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("dtds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Dtds {
            get {
                return this._dtds;
            }
            set {
                this._dtds = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("elements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Elements {
            get {
                return this._elements;
            }
            set {
                this._elements = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("attributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Attributes {
            get {
                return this._attributes;
            }
            set {
                this._attributes = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("order", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Order {
            get {
                return this._order;
            }
            set {
                this._order = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AttributeValuesDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                this._draftValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecifiedField;
            }
            set {
                this._draftValueSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttributeValuesDraft? Draft {
            get
            {
                return DraftValueSpecified ? (AttributeValuesDraft?)DraftValue : (AttributeValuesDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
}
