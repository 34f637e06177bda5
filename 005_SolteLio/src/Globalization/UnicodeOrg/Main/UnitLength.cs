namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("unitLength", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("unitLength", Namespace="", IsNullable=false)]
    public class UnitLength {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CompoundUnit> _compoundUnit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Unit> _unit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CoordinateUnit> _coordinateUnit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> _special;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("compoundUnit", Namespace="")]
        public System.Collections.ObjectModel.Collection<CompoundUnit> CompoundUnit {
         get {
            return this._compoundUnit;
         }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompoundUnitSpecified {
         get {
            return (this.@CompoundUnit.Count != 0);
         }
        }
        
        /// <remarks/>
        public UnitLength() {
            this._compoundUnit = new System.Collections.ObjectModel.Collection<CompoundUnit>();
            this._unit = new System.Collections.ObjectModel.Collection<Unit>();
            this._coordinateUnit = new System.Collections.ObjectModel.Collection<CoordinateUnit>();
            this._special = new System.Collections.ObjectModel.Collection<Special>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unit", Namespace="")]
        public System.Collections.ObjectModel.Collection<Unit> Unit {
            get {
                return this._unit;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitSpecified {
            get {
                return (this.@Unit.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("coordinateUnit", Namespace="")]
        public System.Collections.ObjectModel.Collection<CoordinateUnit> CoordinateUnit {
            get {
                return this._coordinateUnit;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoordinateUnitSpecified {
            get {
                return (this.@CoordinateUnit.Count != 0);
            }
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
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public UnitLengthType Type { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public UnitLengthDraft DraftValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<UnitLengthDraft> Draft {
            get {
                if (this.@DraftValueSpecified) {
                    return new System.Nullable<UnitLengthDraft>(DraftValue);
                }
                return new System.Nullable<UnitLengthDraft>();
            }
            set {
                this.@DraftValue = value.GetValueOrDefault();
                this.@DraftValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales { get; set; }
    }
}
