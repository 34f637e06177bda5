using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{
    /// <remarks />
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("supplementalData", Namespace = "", AnonymousType = true)]
    [XmlRoot("supplementalData", Namespace = "")]
    public class SupplementalData
    {
        [XmlIgnore()]
        private Collection<Group> _territoryContainment;

        [XmlIgnore()]
        private Collection<Subgroup> _subdivisionContainment;

        [XmlIgnore()]
        private Collection<Language> _languageData;

        [XmlIgnore()]
        private Collection<PostCodeRegex> _postalCodeData;

        [XmlIgnore()]
        private Collection<Calendar> _calendarData;

        [XmlIgnore()]
        private Collection<CalendarPreference> _calendarPreferenceData;

        [XmlIgnore()]
        private Collection<Hours> _timeData;

        [XmlIgnore()]
        private Collection<UnitPreferences> _unitPreferenceData;

        [XmlIgnore()]
        private Collection<Transform> _transforms;

        [XmlIgnore()]
        private Collection<ParentLocale> _parentLocales;

        [XmlIgnore()]
        private Collection<LikelySubtag> _likelySubtags;

        [XmlIgnore()]
        private Collection<Timezone> _metazoneInfo;

        [XmlIgnore()]
        private Collection<CodesByTerritory> _telephoneCodeData;

        [XmlIgnore()]
        private Collection<NumberingSystem> _numberingSystems;

        [XmlIgnore()]
        private Collection<PersonList> _gender;

        [XmlIgnore()]
        private Collection<Reference> _references;

        [XmlIgnore()]
        private Collection<LanguageMatches> _languageMatching;

        [XmlIgnore()]
        private Collection<DayPeriodRuleSet> _dayPeriodRuleSet;

        [XmlIgnore()]
        private Collection<PrimaryZone> _primaryZones;

        [XmlIgnore()]
        private Collection<Id> _idValidity;

        [XmlIgnore()]
        private Collection<RgPath> _rgScope;

        [XmlIgnore()]
        private Collection<LanguageGroup> _languageGroups;

        /// <remarks />
        [XmlElement("version", Namespace = "")]
        public Version Version { get; set; }

        /// <remarks />
        [XmlElement("generation", Namespace = "")]
        public Generation Generation { get; set; }

        /// <remarks />
        [XmlElement("cldrVersion", Namespace = "")]
        public CldrVersion CldrVersion { get; set; }

        /// <remarks />
        [XmlElement("currencyData", Namespace = "")]
        public CurrencyData CurrencyData { get; set; }

        /// <remarks />
        [XmlArray("territoryContainment", Namespace = "")]
        [XmlArrayItem("group", Namespace = "")]
        public Collection<Group> TerritoryContainment
        {
            get { return _territoryContainment; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool TerritoryContainmentSpecified
        {
            get { return (this.TerritoryContainment.Count != 0); }
        }

        public SupplementalData()
        {
            this._territoryContainment = new Collection<Group>();
            this._subdivisionContainment = new Collection<Subgroup>();
            this._languageData = new Collection<Language>();
            this._postalCodeData = new Collection<PostCodeRegex>();
            this._calendarData = new Collection<Calendar>();
            this._calendarPreferenceData = new Collection<CalendarPreference>();
            this._timeData = new Collection<Hours>();
            this._unitPreferenceData = new Collection<UnitPreferences>();
            this._transforms = new Collection<Transform>();
            this._parentLocales = new Collection<ParentLocale>();
            this._likelySubtags = new Collection<LikelySubtag>();
            this._metazoneInfo = new Collection<Timezone>();
            this._telephoneCodeData = new Collection<CodesByTerritory>();
            this._numberingSystems = new Collection<NumberingSystem>();
            this._gender = new Collection<PersonList>();
            this._references = new Collection<Reference>();
            this._languageMatching = new Collection<LanguageMatches>();
            this._dayPeriodRuleSet = new Collection<DayPeriodRuleSet>();
            this._primaryZones = new Collection<PrimaryZone>();
            this._idValidity = new Collection<Id>();
            this._rgScope = new Collection<RgPath>();
            this._languageGroups = new Collection<LanguageGroup>();
        }

        /// <remarks />
        [XmlArray("subdivisionContainment", Namespace = "")]
        [XmlArrayItem("subgroup", Namespace = "")]
        public Collection<Subgroup> SubdivisionContainment
        {
            get { return _subdivisionContainment; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool SubdivisionContainmentSpecified
        {
            get { return (this.SubdivisionContainment.Count != 0); }
        }

        /// <remarks />
        [XmlArray("languageData", Namespace = "")]
        [XmlArrayItem("language", Namespace = "")]
        public Collection<Language> LanguageData
        {
            get => _languageData;
        }

        /// <remarks />
        [XmlIgnore()]
        public bool LanguageDataSpecified
        {
            get { return (this.LanguageData.Count != 0); }
        }

        /// <remarks />
        [XmlElement("territoryInfo", Namespace = "")]
        public TerritoryInfo TerritoryInfo { get; set; }

        /// <remarks />
        [XmlArray("postalCodeData", Namespace = "")]
        [XmlArrayItem("postCodeRegex", Namespace = "")]
        public Collection<PostCodeRegex> PostalCodeData
        {
            get { return _postalCodeData; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool PostalCodeDataSpecified
        {
            get { return (this.PostalCodeData.Count != 0); }
        }

        /// <remarks />
        [XmlArray("calendarData", Namespace = "")]
        [XmlArrayItem("calendar", Namespace = "")]
        public Collection<Calendar> CalendarData
        {
            get { return _calendarData; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool CalendarDataSpecified
        {
            get { return (this.CalendarData.Count != 0); }
        }

        /// <remarks />
        [XmlArray("calendarPreferenceData", Namespace = "")]
        [XmlArrayItem("calendarPreference", Namespace = "")]
        public Collection<CalendarPreference> CalendarPreferenceData
        {
            get { return _calendarPreferenceData; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool CalendarPreferenceDataSpecified
        {
            get { return (this.CalendarPreferenceData.Count != 0); }
        }

        /// <remarks />
        [XmlElement("weekData", Namespace = "")]
        public WeekData WeekData { get; set; }

        /// <remarks />
        [XmlArray("timeData", Namespace = "")]
        [XmlArrayItem("hours", Namespace = "")]
        public Collection<Hours> TimeData
        {
            get { return _timeData; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool TimeDataSpecified
        {
            get { return (this.TimeData.Count != 0); }
        }

        /// <remarks />
        [XmlElement("measurementData", Namespace = "")]
        public MeasurementData MeasurementData { get; set; }

        /// <remarks />
        [XmlArray("unitPreferenceData", Namespace = "")]
        [XmlArrayItem("unitPreferences", Namespace = "")]
        public Collection<UnitPreferences> UnitPreferenceData
        {
            get { return _unitPreferenceData; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool UnitPreferenceDataSpecified
        {
            get { return (this.UnitPreferenceData.Count != 0); }
        }

        /// <remarks />
        [XmlElement("timezoneData", Namespace = "")]
        public TimezoneData TimezoneData { get; set; }

        /// <remarks />
        [XmlElement("characters", Namespace = "")]
        public Characters Characters { get; set; }

        /// <remarks />
        [XmlArray("transforms", Namespace = "")]
        [XmlArrayItem("transform", Namespace = "")]
        public Collection<Transform> Transforms
        {
            get { return _transforms; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool TransformsSpecified
        {
            get { return (this.Transforms.Count != 0); }
        }

        /// <remarks />
        [XmlElement("metadata", Namespace = "")]
        public Metadata Metadata { get; set; }

        /// <remarks />
        [XmlElement("codeMappings", Namespace = "")]
        public CodeMappings CodeMappings { get; set; }

        /// <remarks />
        [XmlArray("parentLocales", Namespace = "")]
        [XmlArrayItem("parentLocale", Namespace = "")]
        public Collection<ParentLocale> ParentLocales
        {
            get { return _parentLocales; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool ParentLocalesSpecified
        {
            get { return (this.ParentLocales.Count != 0); }
        }

        /// <remarks />
        [XmlArray("likelySubtags", Namespace = "")]
        [XmlArrayItem("likelySubtag", Namespace = "")]
        public Collection<LikelySubtag> LikelySubtags
        {
            get { return _likelySubtags; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool LikelySubtagsSpecified
        {
            get { return (this.LikelySubtags.Count != 0); }
        }

        /// <remarks />
        [XmlArray("metazoneInfo", Namespace = "")]
        [XmlArrayItem("timezone", Namespace = "")]
        public Collection<Timezone> MetazoneInfo
        {
            get { return _metazoneInfo; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool MetazoneInfoSpecified
        {
            get { return (this.MetazoneInfo.Count != 0); }
        }

        /// <remarks />
        [XmlElement("plurals", Namespace = "")]
        public Plurals Plurals { get; set; }

        /// <remarks />
        [XmlArray("telephoneCodeData", Namespace = "")]
        [XmlArrayItem("codesByTerritory", Namespace = "")]
        public Collection<CodesByTerritory> TelephoneCodeData
        {
            get { return _telephoneCodeData; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool TelephoneCodeDataSpecified
        {
            get { return (this.TelephoneCodeData.Count != 0); }
        }

        /// <remarks />
        [XmlArray("numberingSystems", Namespace = "")]
        [XmlArrayItem("numberingSystem", Namespace = "")]
        public Collection<NumberingSystem> NumberingSystems
        {
            get { return _numberingSystems; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool NumberingSystemsSpecified
        {
            get { return (this.NumberingSystems.Count != 0); }
        }

        /// <remarks />
        [XmlElement("bcp47KeywordMappings", Namespace = "")]
        public Bcp47KeywordMappings Bcp47KeywordMappings { get; set; }

        /// <remarks />
        [XmlArray("gender", Namespace = "")]
        [XmlArrayItem("personList", Namespace = "")]
        public Collection<PersonList> Gender
        {
            get { return _gender; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool GenderSpecified
        {
            get { return (this.Gender.Count != 0); }
        }

        /// <remarks />
        [XmlArray("references", Namespace = "")]
        [XmlArrayItem("reference", Namespace = "")]
        public Collection<Reference> References
        {
            get { return _references; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool ReferencesSpecified
        {
            get { return (this.References.Count != 0); }
        }

        /// <remarks />
        [XmlArray("languageMatching", Namespace = "")]
        [XmlArrayItem("languageMatches", Namespace = "")]
        public Collection<LanguageMatches> LanguageMatching
        {
            get { return _languageMatching; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool LanguageMatchingSpecified
        {
            get { return (this.LanguageMatching.Count != 0); }
        }

        /// <remarks />
        [XmlElement("dayPeriodRuleSet", Namespace = "")]
        public Collection<DayPeriodRuleSet> DayPeriodRuleSet
        {
            get { return _dayPeriodRuleSet; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool DayPeriodRuleSetSpecified
        {
            get { return (this.DayPeriodRuleSet.Count != 0); }
        }

        /// <remarks />
        [XmlElement("metaZones", Namespace = "")]
        public MetaZones MetaZones { get; set; }

        /// <remarks />
        [XmlArray("primaryZones", Namespace = "")]
        [XmlArrayItem("primaryZone", Namespace = "")]
        public Collection<PrimaryZone> PrimaryZones
        {
            get { return _primaryZones; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool PrimaryZonesSpecified
        {
            get { return (this.PrimaryZones.Count != 0); }
        }

        /// <remarks />
        [XmlElement("windowsZones", Namespace = "")]
        public WindowsZones WindowsZones { get; set; }

        /// <remarks />
        [XmlElement("coverageLevels", Namespace = "")]
        public CoverageLevels CoverageLevels { get; set; }

        /// <remarks />
        [XmlArray("idValidity", Namespace = "")]
        [XmlArrayItem("id", Namespace = "")]
        public Collection<Id> IdValidity
        {
            get { return _idValidity; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool IdValiditySpecified
        {
            get { return (this.IdValidity.Count != 0); }
        }

        /// <remarks />
        [XmlArray("rgScope", Namespace = "")]
        [XmlArrayItem("rgPath", Namespace = "")]
        public Collection<RgPath> RgScope
        {
            get { return _rgScope; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool RgScopeSpecified
        {
            get { return (this.RgScope.Count != 0); }
        }

        /// <remarks />
        [XmlArray("languageGroups", Namespace = "")]
        [XmlArrayItem("languageGroup", Namespace = "")]
        public Collection<LanguageGroup> LanguageGroups
        {
            get { return _languageGroups; }
        }

        /// <remarks />
        [XmlIgnore()]
        public bool LanguageGroupsSpecified
        {
            get { return (this.LanguageGroups.Count != 0); }
        }
    }
}
