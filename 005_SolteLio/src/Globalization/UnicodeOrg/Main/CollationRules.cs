#pragma warning disable 1591

namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("x", AnonymousType=true, Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("x", Namespace="")]
    public class CollationRules {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> contextField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Prefix> primariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PrefixContext> primaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Suffix> secondariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SecondaryContext> secondaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TertiaryRule> tertiariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TertiaryContext> tertiaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<QuaternaryRule> quaternariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<QuaternaryContext> quaternaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IdenticalRule> identicalsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IdenticalContext> identicalContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> extendField;
        
        [System.Xml.Serialization.XmlArrayAttribute("context", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Context => this.contextField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContextSpecified { get {
                return this.Context.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p", Namespace="")]
        public System.Collections.ObjectModel.Collection<Prefix> Primaries => this.primariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimariesSpecified { get {
                return this.Primaries.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pc", Namespace="")]
        public System.Collections.ObjectModel.Collection<PrefixContext> PrimaryContexts => this.primaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryContextsSpecified { get {
                return this.PrimaryContexts.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("s", Namespace="")]
        public System.Collections.ObjectModel.Collection<Suffix> Secondaries => this.secondariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondariesSpecified { get {
                return this.Secondaries.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sc", Namespace="")]
        public System.Collections.ObjectModel.Collection<SecondaryContext> SecondaryContexts => this.secondaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondaryContextsSpecified { get {
                return this.SecondaryContexts.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("t", Namespace="")]
        public System.Collections.ObjectModel.Collection<TertiaryRule> Tertiaries => this.tertiariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TertiariesSpecified { get {
                return this.Tertiaries.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tc", Namespace="")]
        public System.Collections.ObjectModel.Collection<TertiaryContext> TertiaryContexts => this.tertiaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TertiaryContextsSpecified { get {
                return this.TertiaryContexts.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("q", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuaternaryRule> Quaternaries => this.quaternariesField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuaternariesSpecified { get {
                return this.Quaternaries.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("qc", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuaternaryContext> QuaternaryContexts => this.quaternaryContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuaternaryContextsSpecified { get {
                return this.QuaternaryContexts.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("i", Namespace="")]
        public System.Collections.ObjectModel.Collection<IdenticalRule> Identicals => this.identicalsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdenticalsSpecified { get {
                return this.Identicals.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ic", Namespace="")]
        public System.Collections.ObjectModel.Collection<IdenticalContext> IdenticalContexts => this.identicalContextsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdenticalContextsSpecified { get {
                return this.IdenticalContexts.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("extend", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> Extend => this.extendField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendSpecified { get {
                return this.Extend.Count != 0;
            }
        }

        public CollationRules() {
            this.contextField = new System.Collections.ObjectModel.Collection<CodePoint>();
            this.primariesField = new System.Collections.ObjectModel.Collection<Prefix>();
            this.primaryContextsField = new System.Collections.ObjectModel.Collection<PrefixContext>();
            this.secondariesField = new System.Collections.ObjectModel.Collection<Suffix>();
            this.secondaryContextsField = new System.Collections.ObjectModel.Collection<SecondaryContext>();
            this.tertiariesField = new System.Collections.ObjectModel.Collection<TertiaryRule>();
            this.tertiaryContextsField = new System.Collections.ObjectModel.Collection<TertiaryContext>();
            this.quaternariesField = new System.Collections.ObjectModel.Collection<QuaternaryRule>();
            this.quaternaryContextsField = new System.Collections.ObjectModel.Collection<QuaternaryContext>();
            this.identicalsField = new System.Collections.ObjectModel.Collection<IdenticalRule>();
            this.identicalContextsField = new System.Collections.ObjectModel.Collection<IdenticalContext>();
            this.extendField = new System.Collections.ObjectModel.Collection<CodePoint>();
        }
    }
}

#pragma warning restore 1591
