namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("coordinateUnit", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("coordinateUnit", Namespace="", IsNullable=false)]
    public class CoordinateUnit {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CoordinateUnitPattern> _coordinateUnitPattern;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias {get;set;}
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("coordinateUnitPattern", Namespace="")]
        public System.Collections.ObjectModel.Collection<CoordinateUnitPattern> CoordinateUnitPattern {
            get {
                return this._coordinateUnitPattern;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoordinateUnitPatternSpecified {
            get {
                return (this.@CoordinateUnitPattern.Count != 0);
            }
        }
        
        /// <remarks/>
        public CoordinateUnit() {
            this._coordinateUnitPattern = new System.Collections.ObjectModel.Collection<CoordinateUnitPattern>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special {
            get {
                return this._special;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified {
            get {
                return (this.@Special.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {get;set;}
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public CoordinateUnitDraft DraftValue{get;set;}
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified{get;set;}
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<CoordinateUnitDraft> Draft {
            get {
                if (this.@DraftValueSpecified) {
                    return new System.Nullable<CoordinateUnitDraft>(DraftValue);
                }
                return new System.Nullable<CoordinateUnitDraft>();
            }
            set {
                this.@DraftValue = value.GetValueOrDefault();
                this.@DraftValueSpecified = value.HasValue;
            }
        }
    }
}
