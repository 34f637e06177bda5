#pragma warning disable 1591

namespace SolteLio.Globalization.UnicodeOrg.Main {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("messages", AnonymousType=true, Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("messages", Namespace="")]
    public class Messages {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Yesstr> yesstrField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Nostr> nostrField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Yesexpr> yesexprField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Noexpr> noexprField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Special> specialField;
        
        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("yesstr", Namespace="")]
        public System.Collections.ObjectModel.Collection<Yesstr> Yesstr => this.yesstrField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YesstrSpecified { get {
                return this.Yesstr.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nostr", Namespace="")]
        public System.Collections.ObjectModel.Collection<Nostr> Nostr => this.nostrField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NostrSpecified { get {
                return this.Nostr.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("yesexpr", Namespace="")]
        public System.Collections.ObjectModel.Collection<Yesexpr> Yesexpr => this.yesexprField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YesexprSpecified { get {
                return this.Yesexpr.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("noexpr", Namespace="")]
        public System.Collections.ObjectModel.Collection<Noexpr> Noexpr => this.noexprField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoexprSpecified { get {
                return this.Noexpr.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("special", Namespace="")]
        public System.Collections.ObjectModel.Collection<Special> Special => this.specialField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialSpecified { get {
                return this.Special.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MessagesDraft DraftValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MessagesDraft? Draft { get {
                if ((this.DraftValueSpecified == true)) {
                    return this.DraftValue;
                }
                return null;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string References { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("validSubLocales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string ValidSubLocales { get; set; }

        public Messages() {
            this.yesstrField = new System.Collections.ObjectModel.Collection<Yesstr>();
            this.nostrField = new System.Collections.ObjectModel.Collection<Nostr>();
            this.yesexprField = new System.Collections.ObjectModel.Collection<Yesexpr>();
            this.noexprField = new System.Collections.ObjectModel.Collection<Noexpr>();
            this.specialField = new System.Collections.ObjectModel.Collection<Special>();
        }
    }
}

#pragma warning restore 1591
