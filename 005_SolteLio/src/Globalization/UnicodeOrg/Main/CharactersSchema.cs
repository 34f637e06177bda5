namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("characters", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("characters", Namespace="")]
    public class Characters {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ExemplarCharacters> _exemplarCharacters;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Ellipsis> _ellipsis;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<MoreInformation> _moreInformation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Stopwords> _stopwords;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IndexLabels> _indexLabels;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Mapping> _mapping;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ParseLenients> _parseLenients;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="", IsNullable=false)]
        public Alias Alias {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exemplarCharacters", Namespace="")]
        public System.Collections.ObjectModel.Collection<ExemplarCharacters> ExemplarCharacters {
            get {
                return this._exemplarCharacters;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExemplarCharactersSpecified {
            get {
                return ((bool)(this.ExemplarCharacters.Count != 0));
            }
        }
        
        public Characters() {
            this._exemplarCharacters = new System.Collections.ObjectModel.Collection<ExemplarCharacters>();
            this._ellipsis = new System.Collections.ObjectModel.Collection<Ellipsis>();
            this._moreInformation = new System.Collections.ObjectModel.Collection<MoreInformation>();
            this._stopwords = new System.Collections.ObjectModel.Collection<Stopwords>();
            this._indexLabels = new System.Collections.ObjectModel.Collection<IndexLabels>();
            this._mapping = new System.Collections.ObjectModel.Collection<Mapping>();
            this._parseLenients = new System.Collections.ObjectModel.Collection<ParseLenients>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ellipsis", Namespace="")]
        public System.Collections.ObjectModel.Collection<Ellipsis> Ellipsis {
            get {
                return this._ellipsis;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EllipsisSpecified {
            get {
                return ((bool)(this.Ellipsis.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("moreInformation", Namespace="")]
        public System.Collections.ObjectModel.Collection<MoreInformation> MoreInformation {
            get {
                return this._moreInformation;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MoreInformationSpecified {
            get {
                return ((bool)(this.MoreInformation.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stopwords", Namespace="")]
        public System.Collections.ObjectModel.Collection<Stopwords> Stopwords {
            get {
                return this._stopwords;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopwordsSpecified {
            get {
                return ((bool)(this.Stopwords.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("indexLabels", Namespace="")]
        public System.Collections.ObjectModel.Collection<IndexLabels> IndexLabels {
            get {
                return this._indexLabels;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexLabelsSpecified {
            get {
                return ((bool)(this.IndexLabels.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mapping", Namespace="")]
        public System.Collections.ObjectModel.Collection<Mapping> Mapping {
            get {
                return this._mapping;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MappingSpecified {
            get {
                return ((bool)(this.Mapping.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parseLenients", Namespace="")]
        public System.Collections.ObjectModel.Collection<ParseLenients> ParseLenients {
            get {
                return this._parseLenients;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParseLenientsSpecified {
            get {
                return ((bool)(this.ParseLenients.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return ((bool)(this.Special.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CharactersDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CharactersDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<CharactersDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<CharactersDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("exemplarCharacters", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("exemplarCharacters", Namespace="")]
    public class ExemplarCharacters {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _cp;
        
        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Cp {
            get {
                return this._cp;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpSpecified {
            get {
                return ((bool)(this.Cp.Count != 0));
            }
        }
        
        public ExemplarCharacters() {
            this._cp = new System.Collections.ObjectModel.Collection<CodePoint>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ExemplarCharactersType TypeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ExemplarCharactersType? Type {
            get {
                if ((this.TypeValueSpecified == true)) {
                    return new Nullable<ExemplarCharactersType>(this.TypeValue);
                }
                else {
                    return new Nullable<ExemplarCharactersType>();
                }
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ExemplarCharactersDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ExemplarCharactersDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<ExemplarCharactersDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<ExemplarCharactersDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standard", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Standard {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("cp", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("cp", Namespace="")]
    public class CodePoint {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return ((bool)(this.Special.Count != 0));
            }
        }
        
        public CodePoint() {
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("hex", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Hex {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ellipsis", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("ellipsis", Namespace="")]
    public class Ellipsis {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EllipsisType TypeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EllipsisType? Type {
            get {
                if ((this.TypeValueSpecified == true)) {
                    return new Nullable<EllipsisType>(this.TypeValue);
                }
                else {
                    return new Nullable<EllipsisType>();
                }
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EllipsisDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EllipsisDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<EllipsisDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<EllipsisDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("moreInformation", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("moreInformation", Namespace="")]
    public class MoreInformation {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MoreInformationDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MoreInformationDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<MoreInformationDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<MoreInformationDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("stopwords", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("stopwords", Namespace="")]
    public class Stopwords {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<StopwordList> _stopwordList;
        
        [System.Xml.Serialization.XmlElementAttribute("stopwordList", Namespace="")]
        public System.Collections.ObjectModel.Collection<StopwordList> StopwordList {
            get {
                return this._stopwordList;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopwordListSpecified {
            get {
                return ((bool)(this.StopwordList.Count != 0));
            }
        }
        
        public Stopwords() {
            this._stopwordList = new System.Collections.ObjectModel.Collection<StopwordList>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("stopwordList", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("stopwordList", Namespace="")]
    public class StopwordList {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StopwordListDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StopwordListDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<StopwordListDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<StopwordListDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("indexLabels", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("indexLabels", Namespace="")]
    public class IndexLabels {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IndexSeparator> _indexSeparator;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CompressedIndexSeparator> _compressedIndexSeparator;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IndexRangePattern> _indexRangePattern;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IndexLabelBefore> _indexLabelBefore;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IndexLabelAfter> _indexLabelAfter;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IndexLabel> _indexLabel;
        
        [System.Xml.Serialization.XmlElementAttribute("indexSeparator", Namespace="")]
        public System.Collections.ObjectModel.Collection<IndexSeparator> IndexSeparator {
            get {
                return this._indexSeparator;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexSeparatorSpecified {
            get {
                return ((bool)(this.IndexSeparator.Count != 0));
            }
        }
        
        public IndexLabels() {
            this._indexSeparator = new System.Collections.ObjectModel.Collection<IndexSeparator>();
            this._compressedIndexSeparator = new System.Collections.ObjectModel.Collection<CompressedIndexSeparator>();
            this._indexRangePattern = new System.Collections.ObjectModel.Collection<IndexRangePattern>();
            this._indexLabelBefore = new System.Collections.ObjectModel.Collection<IndexLabelBefore>();
            this._indexLabelAfter = new System.Collections.ObjectModel.Collection<IndexLabelAfter>();
            this._indexLabel = new System.Collections.ObjectModel.Collection<IndexLabel>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("compressedIndexSeparator", Namespace="")]
        public System.Collections.ObjectModel.Collection<CompressedIndexSeparator> CompressedIndexSeparator {
            get {
                return this._compressedIndexSeparator;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompressedIndexSeparatorSpecified {
            get {
                return ((bool)(this.CompressedIndexSeparator.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("indexRangePattern", Namespace="")]
        public System.Collections.ObjectModel.Collection<IndexRangePattern> IndexRangePattern {
            get {
                return this._indexRangePattern;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexRangePatternSpecified {
            get {
                return ((bool)(this.IndexRangePattern.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("indexLabelBefore", Namespace="")]
        public System.Collections.ObjectModel.Collection<IndexLabelBefore> IndexLabelBefore {
            get {
                return this._indexLabelBefore;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexLabelBeforeSpecified {
            get {
                return ((bool)(this.IndexLabelBefore.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("indexLabelAfter", Namespace="")]
        public System.Collections.ObjectModel.Collection<IndexLabelAfter> IndexLabelAfter {
            get {
                return this._indexLabelAfter;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexLabelAfterSpecified {
            get {
                return ((bool)(this.IndexLabelAfter.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("indexLabel", Namespace="")]
        public System.Collections.ObjectModel.Collection<IndexLabel> IndexLabel {
            get {
                return this._indexLabel;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexLabelSpecified {
            get {
                return ((bool)(this.IndexLabel.Count != 0));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("indexSeparator", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("indexSeparator", Namespace="")]
    public class IndexSeparator {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public IndexSeparatorDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IndexSeparatorDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<IndexSeparatorDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<IndexSeparatorDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("compressedIndexSeparator", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("compressedIndexSeparator", Namespace="")]
    public class CompressedIndexSeparator {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CompressedIndexSeparatorDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompressedIndexSeparatorDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<CompressedIndexSeparatorDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<CompressedIndexSeparatorDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("indexRangePattern", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("indexRangePattern", Namespace="")]
    public class IndexRangePattern {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string Text {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public IndexRangePatternDraft DraftValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IndexRangePatternDraft? Draft {
            get {
                if ((this.DraftValueSpecified == true)) {
                    return new Nullable<IndexRangePatternDraft>(this.DraftValue);
                }
                else {
                    return new Nullable<IndexRangePatternDraft>();
                }
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get;
            set;
        }
    }
}
