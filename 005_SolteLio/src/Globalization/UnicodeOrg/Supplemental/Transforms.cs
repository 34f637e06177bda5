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
    [System.Xml.Serialization.XmlTypeAttribute("transforms", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("transforms", Namespace="")]
    public class Transforms {
        
        private System.Collections.ObjectModel.Collection<Transform> _transform;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transform", Namespace="")]
        public System.Collections.ObjectModel.Collection<Transform> Transform {
            get {
                return this._transform;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransformSpecified {
            get {
                return this.Transform.Count != 0;
            }
        }

        public Transforms() {
            this._transform = new System.Collections.ObjectModel.Collection<Transform>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("transform", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("transform", Namespace="")]
    public class Transform {
        
        private System.Collections.ObjectModel.Collection<string> _comments;
        
        private System.Collections.ObjectModel.Collection<string> _tRules;
        
        private string _source;
        
        private string _target;
        
        private string _variant;
        
        private TransformDirection _direction;
        
        private string _alias;
        
        private string _backwardAlias;
        
        private TransformVisibility _visibility;
        
        private TransformDraft _draftValue;

        private bool _draftValueSpecifiedField;
        
        private string _references;
        
        private string[] _alts;

        [System.Xml.Serialization.XmlElementAttribute("comment", Namespace="", DataType="string")]
        public System.Collections.ObjectModel.Collection<string> Comment {
            get {
                return this._comments;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommentSpecified {
            get {
                return Comment.Count != 0;
            }
        }

        public Transform() {
            this._comments = new System.Collections.ObjectModel.Collection<string>();
            this._tRules = new System.Collections.ObjectModel.Collection<string>();
            this._direction = TransformDirection.Both;
            this._visibility = TransformVisibility.External;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tRule", Namespace="", DataType="string")]
        public System.Collections.ObjectModel.Collection<string> TRule {
            get {
                return this._tRules;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TRuleSpecified {
            get {
                return TRule.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("source", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("target", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Target {
            get {
                return this._target;
            }
            set {
                this._target = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("variant", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Variant {
            get {
                return this._variant;
            }
            set {
                this._variant = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(TransformDirection.Both)]
        [System.Xml.Serialization.XmlAttributeAttribute("direction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TransformDirection Direction {
            get {
                return this._direction;
            }
            set {
                this._direction = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alias", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Alias {
            get {
                return this._alias;
            }
            set {
                this._alias = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("backwardAlias", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string BackwardAlias {
            get {
                return this._backwardAlias;
            }
            set {
                this._backwardAlias = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(TransformVisibility.External)]
        [System.Xml.Serialization.XmlAttributeAttribute("visibility", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TransformVisibility Visibility {
            get {
                return this._visibility;
            }
            set {
                this._visibility = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TransformDraft DraftValue {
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
        public TransformDraft? Draft {
            get
            {
                return DraftValueSpecified ? (TransformDraft?)DraftValue : (TransformDraft?)null;
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this._references;
            }
            set {
                this._references = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this._alts;
            }
            set {
                this._alts = value;
            }
        }
    }
}
