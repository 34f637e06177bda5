namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("ldml", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("ldml", Namespace="")]
    public class Ldml {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Fallback> _fallback;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Reference> _references;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        private Identity _identity;
        
        private Alias _alias;
        
        private LocaleDisplayNames _localeDisplayNames;
        
        private Layout _layout;
        
        private ContextTransforms _contextTransforms;
        
        private Characters _characters;
        
        private Delimiters _delimiters;
        
        private Measurement _measurement;
        
        private Dates _dates;
        
        private Numbers _numbers;
        
        private Units _units;
        
        private ListPatterns _listPatterns;
        
        private Collations _collations;
        
        private Posix _posix;
        
        private CharacterLabels _characterLabels;
        
        private Segmentations _segmentations;
        
        private Rbnf _rbnf;
        
        private Annotations _annotations;
        
        private Metadata _metadata;
        
        private string _version;
        
        private LdmlDraft _draftValue;
        
        private bool _draftValueSpecified;
        
        public Ldml() {
            this._fallback = new System.Collections.ObjectModel.Collection<Fallback>();
            this._references = new System.Collections.ObjectModel.Collection<Reference>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [XmlElementAttribute("identity", Namespace="")]
        public Identity Identity {
            get {
                return this._identity;
            }
            set {
                _identity = value;
            }
        }
        
        [XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {
            get {
                return this._alias;
            }
            set {
                _alias = value;
            }
        }
        
        [XmlElementAttribute("fallback", Namespace="")]
        public System.Collections.ObjectModel.Collection<Fallback> Fallback {
            get {
                return this._fallback;
            }
        }
        
        [XmlIgnore()]
        public bool FallbackSpecified {
            get {
                return (this.Fallback.Count != 0);
            }
        }
        
        [XmlElementAttribute("localeDisplayNames", Namespace="")]
        public LocaleDisplayNames LocaleDisplayNames {
            get {
                return this._localeDisplayNames;
            }
            set {
                _localeDisplayNames = value;
            }
        }
        
        [XmlElementAttribute("layout", Namespace="")]
        public Layout Layout {
            get {
                return this._layout;
            }
            set {
                _layout = value;
            }
        }
        
        [XmlElementAttribute("contextTransforms", Namespace="")]
        public ContextTransforms ContextTransforms {
            get {
                return this._contextTransforms;
            }
            set {
                _contextTransforms = value;
            }
        }
        
        [XmlElementAttribute("characters", Namespace="")]
        public Characters Characters {
            get {
                return this._characters;
            }
            set {
                _characters = value;
            }
        }
        
        [XmlElementAttribute("delimiters", Namespace="")]
        public Delimiters Delimiters {
            get {
                return this._delimiters;
            }
            set {
                _delimiters = value;
            }
        }
        
        [XmlElementAttribute("measurement", Namespace="")]
        public Measurement Measurement {
            get {
                return this._measurement;
            }
            set {
                _measurement = value;
            }
        }
        
        [XmlElementAttribute("dates", Namespace="")]
        public Dates Dates {
            get {
                return this._dates;
            }
            set {
                _dates = value;
            }
        }
        
        [XmlElementAttribute("numbers", Namespace="")]
        public Numbers Numbers {
            get {
                return this._numbers;
            }
            set {
                _numbers = value;
            }
        }
        
        [XmlElementAttribute("units", Namespace="")]
        public Units Units {
            get {
                return this._units;
            }
            set {
                _units = value;
            }
        }
        
        [XmlElementAttribute("listPatterns", Namespace="")]
        public ListPatterns ListPatterns {
            get {
                return this._listPatterns;
            }
            set {
                _listPatterns = value;
            }
        }
        
        [XmlElementAttribute("collations", Namespace="")]
        public Collations Collations {
            get {
                return this._collations;
            }
            set {
                _collations = value;
            }
        }
        
        [XmlElementAttribute("posix", Namespace="")]
        public Posix Posix {
            get {
                return this._posix;
            }
            set {
                _posix = value;
            }
        }
        
        [XmlElementAttribute("characterLabels", Namespace="")]
        public CharacterLabels CharacterLabels {
            get {
                return this._characterLabels;
            }
            set {
                _characterLabels = value;
            }
        }
        
        [XmlElementAttribute("segmentations", Namespace="")]
        public Segmentations Segmentations {
            get {
                return this._segmentations;
            }
            set {
                _segmentations = value;
            }
        }
        
        [XmlElementAttribute("rbnf", Namespace="")]
        public Rbnf Rbnf {
            get {
                return this._rbnf;
            }
            set {
                _rbnf = value;
            }
        }
        
        [XmlElementAttribute("annotations", Namespace="")]
        public Annotations Annotations {
            get {
                return this._annotations;
            }
            set {
                _annotations = value;
            }
        }
        
        [XmlElementAttribute("metadata", Namespace="")]
        public Metadata Metadata {
            get {
                return this._metadata;
            }
            set {
                _metadata = value;
            }
        }
        
        [XmlArrayAttribute("references", Namespace="")]
        [XmlArrayItemAttribute("reference", Namespace="")]
        public System.Collections.ObjectModel.Collection<Reference> References {
            get {
                return this._references;
            }
        }
        
        [XmlIgnore()]
        public bool ReferencesSpecified {
            get {
                return (this.References.Count != 0);
            }
        }
        
        [XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        [XmlIgnore()]
        public bool SpecialSpecified {
            get {
                return (this.Special.Count != 0);
            }
        }
        
        [XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Version {
            get {
                return this._version;
            }
            set {
                _version = value;
            }
        }
        
        [XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public LdmlDraft DraftValue {
            get {
                return this._draftValue;
            }
            set {
                _draftValue = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this._draftValueSpecified;
            }
            set {
                _draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public LdmlDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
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
    }
}
