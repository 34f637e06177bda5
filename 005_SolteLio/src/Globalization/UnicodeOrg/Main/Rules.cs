namespace SolteLio.Globalization.UnicodeOrg.Main
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;

    [System.Xml.Serialization.XmlRootAttribute("rules", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("rules", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Rules
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Prefix> _prefixes;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PrefixContext> _prefixContexts;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Suffix> _suffixes;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SecondaryContext> _suffixContexts;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TertiaryRule> _tertiaries;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TertiaryContext> _tertiaryContexts;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<QuaternaryRule> _quaternaries;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<QuaternaryContext> _quaternaryContexts;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IdenticalRule> _identicals;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<IdenticalContext> _identicalContexts;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CollationRules> _extensions;

        [System.Xml.Serialization.XmlElementAttribute("alias", Namespace="")]
        public Alias Alias { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("reset", Namespace="")]
        public Reset Reset { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("import", Namespace="")]
        public Import Import { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("p", Namespace="")]
        public System.Collections.ObjectModel.Collection<Prefix> Prefixes
        {
            get
            {
                return this._prefixes;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrefixesSpecified
        {
            get
            {
                return (this.Prefixes.Count != 0);
            }
        }

        public Rules()
        {
            this._prefixes = new System.Collections.ObjectModel.Collection<Prefix>();
            this._prefixContexts = new System.Collections.ObjectModel.Collection<PrefixContext>();
            this._suffixes = new System.Collections.ObjectModel.Collection<Suffix>();
            this._suffixContexts = new System.Collections.ObjectModel.Collection<SecondaryContext>();
            this._tertiaries = new System.Collections.ObjectModel.Collection<TertiaryRule>();
            this._tertiaryContexts = new System.Collections.ObjectModel.Collection<TertiaryContext>();
            this._quaternaries = new System.Collections.ObjectModel.Collection<QuaternaryRule>();
            this._quaternaryContexts = new System.Collections.ObjectModel.Collection<QuaternaryContext>();
            this._identicals = new System.Collections.ObjectModel.Collection<IdenticalRule>();
            this._identicalContexts = new System.Collections.ObjectModel.Collection<IdenticalContext>();
            this._extensions = new System.Collections.ObjectModel.Collection<CollationRules>();
        }

        [System.Xml.Serialization.XmlElementAttribute("pc", Namespace="")]
        public System.Collections.ObjectModel.Collection<PrefixContext> PrefixContexts
        {
            get
            {
                return this._prefixContexts;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrefixContextsSpecified
        {
            get
            {
                return (this.PrefixContexts.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("s", Namespace="")]
        public System.Collections.ObjectModel.Collection<Suffix> Suffixes
        {
            get
            {
                return this._suffixes;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuffixesSpecified
        {
            get
            {
                return (this.Suffixes.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sc", Namespace="")]
        public System.Collections.ObjectModel.Collection<SecondaryContext> SuffixContexts
        {
            get
            {
                return this._suffixContexts;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuffixContextsSpecified
        {
            get
            {
                return (this.SuffixContexts.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("t", Namespace="")]
        public System.Collections.ObjectModel.Collection<TertiaryRule> Tertiaries
        {
            get
            {
                return this._tertiaries;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TertiariesSpecified
        {
            get
            {
                return (this.Tertiaries.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tc", Namespace="")]
        public System.Collections.ObjectModel.Collection<TertiaryContext> TertiaryContexts
        {
            get
            {
                return this._tertiaryContexts;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TertiaryContextsSpecified
        {
            get
            {
                return (this.TertiaryContexts.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("q", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuaternaryRule> Quaternaries
        {
            get
            {
                return this._quaternaries;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuaternariesSpecified
        {
            get
            {
                return (this.Quaternaries.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("qc", Namespace="")]
        public System.Collections.ObjectModel.Collection<QuaternaryContext> QuaternaryContexts
        {
            get
            {
                return this._quaternaryContexts;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuaternaryContextsSpecified
        {
            get
            {
                return (this.QuaternaryContexts.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("i", Namespace="")]
        public System.Collections.ObjectModel.Collection<IdenticalRule> Identicals
        {
            get
            {
                return this._identicals;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdenticalsSpecified
        {
            get
            {
                return (this.Identicals.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ic", Namespace="")]
        public System.Collections.ObjectModel.Collection<IdenticalContext> IdenticalContexts
        {
            get
            {
                return this._identicalContexts;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdenticalContextsSpecified
        {
            get
            {
                return (this.IdenticalContexts.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("x", Namespace="")]
        public System.Collections.ObjectModel.Collection<CollationRules> Extensions
        {
            get
            {
                return this._extensions;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtensionsSpecified
        {
            get
            {
                return (this.Extensions.Count != 0);
            }
        }
    }

    [System.Xml.Serialization.XmlRootAttribute("reset", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("reset", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Reset
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _codePoints;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<First_Variable> _first_Variable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Variable> _last_Variable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<First_Tertiary_Ignorable> _first_Tertiary_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Tertiary_Ignorable> _last_Tertiary_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<First_Secondary_Ignorable> _first_Secondary_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Secondary_Ignorable> _last_Secondary_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<First_Primary_Ignorable> _first_Primary_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Primary_Ignorable> _last_Primary_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<First_Non_Ignorable> _first_Non_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Non_Ignorable> _last_Non_Ignorable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<First_Trailing> _first_Trailing;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Trailing> _last_Trailing;

        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> CodePoints
        {
            get
            {
                return this._codePoints;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodePointsSpecified
        {
            get
            {
                return (this.CodePoints.Count != 0);
            }
        }

        public Reset()
        {
            this._codePoints = new System.Collections.ObjectModel.Collection<CodePoint>();
            this._first_Variable = new System.Collections.ObjectModel.Collection<First_Variable>();
            this._last_Variable = new System.Collections.ObjectModel.Collection<Last_Variable>();
            this._first_Tertiary_Ignorable = new System.Collections.ObjectModel.Collection<First_Tertiary_Ignorable>();
            this._last_Tertiary_Ignorable = new System.Collections.ObjectModel.Collection<Last_Tertiary_Ignorable>();
            this._first_Secondary_Ignorable = new System.Collections.ObjectModel.Collection<First_Secondary_Ignorable>();
            this._last_Secondary_Ignorable = new System.Collections.ObjectModel.Collection<Last_Secondary_Ignorable>();
            this._first_Primary_Ignorable = new System.Collections.ObjectModel.Collection<First_Primary_Ignorable>();
            this._last_Primary_Ignorable = new System.Collections.ObjectModel.Collection<Last_Primary_Ignorable>();
            this._first_Non_Ignorable = new System.Collections.ObjectModel.Collection<First_Non_Ignorable>();
            this._last_Non_Ignorable = new System.Collections.ObjectModel.Collection<Last_Non_Ignorable>();
            this._first_Trailing = new System.Collections.ObjectModel.Collection<First_Trailing>();
            this._last_Trailing = new System.Collections.ObjectModel.Collection<Last_Trailing>();
        }

        [System.Xml.Serialization.XmlElementAttribute("first_variable", Namespace="")]
        public System.Collections.ObjectModel.Collection<First_Variable> First_Variable
        {
            get
            {
                return this._first_Variable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool First_VariableSpecified
        {
            get
            {
                return (this.First_Variable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("last_variable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Variable> Last_Variable
        {
            get
            {
                return this._last_Variable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_VariableSpecified
        {
            get
            {
                return (this.Last_Variable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("first_tertiary_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<First_Tertiary_Ignorable> First_Tertiary_Ignorable
        {
            get
            {
                return this._first_Tertiary_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool First_Tertiary_IgnorableSpecified
        {
            get
            {
                return (this.First_Tertiary_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("last_tertiary_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Tertiary_Ignorable> Last_Tertiary_Ignorable
        {
            get
            {
                return this._last_Tertiary_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_Tertiary_IgnorableSpecified
        {
            get
            {
                return (this.Last_Tertiary_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("first_secondary_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<First_Secondary_Ignorable> First_Secondary_Ignorable
        {
            get
            {
                return this._first_Secondary_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool First_Secondary_IgnorableSpecified
        {
            get
            {
                return (this.First_Secondary_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("last_secondary_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Secondary_Ignorable> Last_Secondary_Ignorable
        {
            get
            {
                return this._last_Secondary_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_Secondary_IgnorableSpecified
        {
            get
            {
                return (this.Last_Secondary_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("first_primary_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<First_Primary_Ignorable> First_Primary_Ignorable
        {
            get
            {
                return this._first_Primary_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool First_Primary_IgnorableSpecified
        {
            get
            {
                return (this.First_Primary_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("last_primary_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Primary_Ignorable> Last_Primary_Ignorable
        {
            get
            {
                return this._last_Primary_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_Primary_IgnorableSpecified
        {
            get
            {
                return (this.Last_Primary_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("first_non_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<First_Non_Ignorable> First_Non_Ignorable
        {
            get
            {
                return this._first_Non_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool First_Non_IgnorableSpecified
        {
            get
            {
                return (this.First_Non_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("last_non_ignorable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Non_Ignorable> Last_Non_Ignorable
        {
            get
            {
                return this._last_Non_Ignorable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_Non_IgnorableSpecified
        {
            get
            {
                return (this.Last_Non_Ignorable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("first_trailing", Namespace="")]
        public System.Collections.ObjectModel.Collection<First_Trailing> First_Trailing
        {
            get
            {
                return this._first_Trailing;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool First_TrailingSpecified
        {
            get
            {
                return (this.First_Trailing.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("last_trailing", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Trailing> Last_Trailing
        {
            get
            {
                return this._last_Trailing;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_TrailingSpecified
        {
            get
            {
                return (this.Last_Trailing.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("before", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Before { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("first_variable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("first_variable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class First_Variable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("last_variable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("last_variable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Last_Variable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("first_tertiary_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("first_tertiary_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class First_Tertiary_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("last_tertiary_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("last_tertiary_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Last_Tertiary_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("first_secondary_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("first_secondary_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class First_Secondary_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("last_secondary_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("last_secondary_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Last_Secondary_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("first_primary_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("first_primary_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class First_Primary_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("last_primary_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("last_primary_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Last_Primary_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("first_non_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("first_non_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class First_Non_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("last_non_ignorable", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("last_non_ignorable", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Last_Non_Ignorable
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("first_trailing", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("first_trailing", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class First_Trailing
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("last_trailing", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("last_trailing", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Last_Trailing
    {
    }

    [System.Xml.Serialization.XmlRootAttribute("p", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("p", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Prefix
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _codePoints;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Variable> _last_Variable;

        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> CodePoints
        {
            get
            {
                return this._codePoints;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodePointsSpecified
        {
            get
            {
                return (this.CodePoints.Count != 0);
            }
        }

        public Prefix()
        {
            this._codePoints = new System.Collections.ObjectModel.Collection<CodePoint>();
            this._last_Variable = new System.Collections.ObjectModel.Collection<Last_Variable>();
        }

        [System.Xml.Serialization.XmlElementAttribute("last_variable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Variable> Last_Variable
        {
            get
            {
                return this._last_Variable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_VariableSpecified
        {
            get
            {
                return (this.Last_Variable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("pc", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("pc", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class PrefixContext
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _codePoints;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Variable> _last_Variable;

        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> CodePoints
        {
            get
            {
                return this._codePoints;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodePointsSpecified
        {
            get
            {
                return (this.CodePoints.Count != 0);
            }
        }

        public PrefixContext()
        {
            this._codePoints = new System.Collections.ObjectModel.Collection<CodePoint>();
            this._last_Variable = new System.Collections.ObjectModel.Collection<Last_Variable>();
        }

        [System.Xml.Serialization.XmlElementAttribute("last_variable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Variable> Last_Variable
        {
            get
            {
                return this._last_Variable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_VariableSpecified
        {
            get
            {
                return (this.Last_Variable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("s", Namespace="")]
    [System.Xml.Serialization.XmlTypeAttribute("s", AnonymousType=true, Namespace="")]
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Suffix
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodePoint> _codePoints;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Last_Variable> _last_Variable;

        [System.Xml.Serialization.XmlElementAttribute("cp", Namespace="")]
        public System.Collections.ObjectModel.Collection<CodePoint> CodePoints
        {
            get
            {
                return this._codePoints;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodePointsSpecified
        {
            get
            {
                return (this.CodePoints.Count != 0);
            }
        }

        public Suffix()
        {
            this._codePoints = new System.Collections.ObjectModel.Collection<CodePoint>();
            this._last_Variable = new System.Collections.ObjectModel.Collection<Last_Variable>();
        }

        [System.Xml.Serialization.XmlElementAttribute("last_variable", Namespace="")]
        public System.Collections.ObjectModel.Collection<Last_Variable> Last_Variable
        {
            get
            {
                return this._last_Variable;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_VariableSpecified
        {
            get
            {
                return (this.Last_Variable.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }
}
