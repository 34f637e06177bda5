namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("coverageAdditions", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("coverageAdditions", Namespace="")]
    public class CoverageAdditions
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<LanguageCoverage> _languageCoverage;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ScriptCoverage> _scriptCoverage;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TerritoryCoverage> _territoryCoverage;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<CurrencyCoverage> _currencyCoverage;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TimezoneCoverage> _timezoneCoverage;

        [System.Xml.Serialization.XmlElementAttribute("languageCoverage", Namespace="")]
        public System.Collections.ObjectModel.Collection<LanguageCoverage> LanguageCoverage
        {
            get
            {
                return this._languageCoverage;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LanguageCoverageSpecified
        {
            get
            {
                return (this.LanguageCoverage.Count != 0);
            }
        }

        public CoverageAdditions()
        {
            this._languageCoverage = new System.Collections.ObjectModel.Collection<LanguageCoverage>();
            this._scriptCoverage = new System.Collections.ObjectModel.Collection<ScriptCoverage>();
            this._territoryCoverage = new System.Collections.ObjectModel.Collection<TerritoryCoverage>();
            this._currencyCoverage = new System.Collections.ObjectModel.Collection<CurrencyCoverage>();
            this._timezoneCoverage = new System.Collections.ObjectModel.Collection<TimezoneCoverage>();
        }

        [System.Xml.Serialization.XmlElementAttribute("scriptCoverage", Namespace="")]
        public System.Collections.ObjectModel.Collection<ScriptCoverage> ScriptCoverage
        {
            get
            {
                return this._scriptCoverage;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScriptCoverageSpecified
        {
            get
            {
                return (this.ScriptCoverage.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("territoryCoverage", Namespace="")]
        public System.Collections.ObjectModel.Collection<TerritoryCoverage> TerritoryCoverage
        {
            get
            {
                return this._territoryCoverage;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerritoryCoverageSpecified
        {
            get
            {
                return (this.TerritoryCoverage.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("currencyCoverage", Namespace="")]
        public System.Collections.ObjectModel.Collection<CurrencyCoverage> CurrencyCoverage
        {
            get
            {
                return this._currencyCoverage;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyCoverageSpecified
        {
            get
            {
                return (this.CurrencyCoverage.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("timezoneCoverage", Namespace="")]
        public System.Collections.ObjectModel.Collection<TimezoneCoverage> TimezoneCoverage
        {
            get
            {
                return this._timezoneCoverage;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimezoneCoverageSpecified
        {
            get
            {
                return (this.TimezoneCoverage.Count != 0);
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CoverageAdditionsDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CoverageAdditionsDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("languageCoverage", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("languageCoverage", Namespace="")]
    public class LanguageCoverage
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Values { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LanguageCoverageDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LanguageCoverageDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("scriptCoverage", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("scriptCoverage", Namespace="")]
    public class ScriptCoverage
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Values { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ScriptCoverageDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ScriptCoverageDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("territoryCoverage", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("territoryCoverage", Namespace="")]
    public class TerritoryCoverage
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Values { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TerritoryCoverageDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TerritoryCoverageDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyCoverage", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currencyCoverage", Namespace="")]
    public class CurrencyCoverage
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Values { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CurrencyCoverageDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CurrencyCoverageDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("timezoneCoverage", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("timezoneCoverage", Namespace="")]
    public class TimezoneCoverage
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Values { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TimezoneCoverageDraft DraftValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DraftValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TimezoneCoverageDraft? Draft
        {
            get
            {
                if ((this.DraftValueSpecified == true))
                {
                    return this.DraftValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("skipDefaultLocale", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("skipDefaultLocale", Namespace="")]
    public class SkipDefaultLocale
    {
        [System.Xml.Serialization.XmlAttributeAttribute("services", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Services { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("defaultContent", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("defaultContent", Namespace="")]
    public class DefaultContent
    {
        [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Locales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("codeMappings", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("codeMappings", Namespace="")]
    public class CodeMappings
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<LanguageCodes> _languageCodes;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TerritoryCodes> _territoryCodes;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<CurrencyCodes> _currencyCodes;

        [System.Xml.Serialization.XmlElementAttribute("languageCodes", Namespace="")]
        public System.Collections.ObjectModel.Collection<LanguageCodes> LanguageCodes
        {
            get
            {
                return this._languageCodes;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LanguageCodesSpecified
        {
            get
            {
                return (this.LanguageCodes.Count != 0);
            }
        }

        public CodeMappings()
        {
            this._languageCodes = new System.Collections.ObjectModel.Collection<LanguageCodes>();
            this._territoryCodes = new System.Collections.ObjectModel.Collection<TerritoryCodes>();
            this._currencyCodes = new System.Collections.ObjectModel.Collection<CurrencyCodes>();
        }

        [System.Xml.Serialization.XmlElementAttribute("territoryCodes", Namespace="")]
        public System.Collections.ObjectModel.Collection<TerritoryCodes> TerritoryCodes
        {
            get
            {
                return this._territoryCodes;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerritoryCodesSpecified
        {
            get
            {
                return (this.TerritoryCodes.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("currencyCodes", Namespace="")]
        public System.Collections.ObjectModel.Collection<CurrencyCodes> CurrencyCodes
        {
            get
            {
                return this._currencyCodes;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyCodesSpecified
        {
            get
            {
                return (this.CurrencyCodes.Count != 0);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("languageCodes", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("languageCodes", Namespace="")]
    public class LanguageCodes
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alpha3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Alpha3 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("territoryCodes", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("territoryCodes", Namespace="")]
    public class TerritoryCodes
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("numeric", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Numeric { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alpha3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Alpha3 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("fips10", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Fips10 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("internet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Internet { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("currencyCodes", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("currencyCodes", Namespace="")]
    public class CurrencyCodes
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("numeric", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Numeric { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("parentLocales", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("parentLocales", Namespace="")]
    public class ParentLocales
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ParentLocale> _parentLocale;

        [System.Xml.Serialization.XmlElementAttribute("parentLocale", Namespace="")]
        public System.Collections.ObjectModel.Collection<ParentLocale> ParentLocale
        {
            get
            {
                return this._parentLocale;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParentLocaleSpecified
        {
            get
            {
                return (this.ParentLocale.Count != 0);
            }
        }

        public ParentLocales()
        {
            this._parentLocale = new System.Collections.ObjectModel.Collection<ParentLocale>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("parentLocale", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("parentLocale", Namespace="")]
    public class ParentLocale
    {
        [System.Xml.Serialization.XmlAttributeAttribute("parent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Parent { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("locales", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Locales { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("likelySubtags", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("likelySubtags", Namespace="")]
    public class LikelySubtags
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<LikelySubtag> _likelySubtag;

        [System.Xml.Serialization.XmlElementAttribute("likelySubtag", Namespace="")]
        public System.Collections.ObjectModel.Collection<LikelySubtag> LikelySubtag
        {
            get
            {
                return this._likelySubtag;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LikelySubtagSpecified
        {
            get
            {
                return (this.LikelySubtag.Count != 0);
            }
        }

        public LikelySubtags()
        {
            this._likelySubtag = new System.Collections.ObjectModel.Collection<LikelySubtag>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("likelySubtag", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("likelySubtag", Namespace="")]
    public class LikelySubtag
    {
        [System.Xml.Serialization.XmlAttributeAttribute("from", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string From { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("to", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string To { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("metazoneInfo", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("metazoneInfo", Namespace="")]
    public class MetazoneInfo
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Timezone> _timezone;

        [System.Xml.Serialization.XmlElementAttribute("timezone", Namespace="")]
        public System.Collections.ObjectModel.Collection<Timezone> Timezone
        {
            get
            {
                return this._timezone;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimezoneSpecified
        {
            get
            {
                return (this.Timezone.Count != 0);
            }
        }

        public MetazoneInfo()
        {
            this._timezone = new System.Collections.ObjectModel.Collection<Timezone>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("timezone", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("timezone", Namespace="")]
    public class Timezone
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<UsesMetazone> _usesMetazone;

        [System.Xml.Serialization.XmlElementAttribute("usesMetazone", Namespace="")]
        public System.Collections.ObjectModel.Collection<UsesMetazone> UsesMetazone
        {
            get
            {
                return this._usesMetazone;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsesMetazoneSpecified
        {
            get
            {
                return (this.UsesMetazone.Count != 0);
            }
        }

        public Timezone()
        {
            this._usesMetazone = new System.Collections.ObjectModel.Collection<UsesMetazone>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Type { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("usesMetazone", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("usesMetazone", Namespace="")]
    public class UsesMetazone
    {
        [System.Xml.Serialization.XmlAttributeAttribute("from", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string From { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("to", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string To { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("mzone", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Mzone { get; set; }
    }
}
