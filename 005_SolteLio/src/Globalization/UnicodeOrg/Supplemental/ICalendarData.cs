using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.ObjectModel;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental {
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("territory", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("territory", Namespace="")]
    public class Territory
    {
        [XmlIgnore()]
        private Collection<LanguagePopulation> _languagePopulation;
        
        private string typeField;
        
        private string gdpField;
        
        private string literacyPercentField;
        
        private string populationField;
        
        private TerritoryDraft draftField;
        
        private bool draftValueSpecified;
        
        private string referencesField;
        
        private string[] altField;
        
        [XmlElement("languagePopulation", Namespace="")]
        public Collection<LanguagePopulation> LanguagePopulation {
            get {
                return this._languagePopulation;
            }
        }
        
        [XmlIgnore()]
        public bool LanguagePopulationSpecified {
            get {
                return this.LanguagePopulation.Count != 0;
            }
        }

        public Territory() {
            this._languagePopulation = new Collection<LanguagePopulation>();
        }
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlAttribute("gdp", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Gdp {
            get {
                return this.gdpField;
            }
            set {
                this.gdpField = value;
            }
        }
        
        [XmlAttribute("literacyPercent", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string LiteracyPercent {
            get {
                return this.literacyPercentField;
            }
            set {
                this.literacyPercentField = value;
            }
        }
        
        [XmlAttribute("population", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Population {
            get {
                return this.populationField;
            }
            set {
                this.populationField = value;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public TerritoryDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueSpecified;
            }
            set {
                this.draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public TerritoryDraft? Draft {
            get {
                if ((this.DraftValueSpecified == false)) {
                    return null;
                }
                return this.DraftValue;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("languagePopulation", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("languagePopulation", Namespace="")]
    public class LanguagePopulation
    {
        private string typeField;
        
        private string literacyPercentField;
        
        private string writingPercentField;
        
        private string populationPercentField;
        
        private LanguagePopulationOfficialStatus officialStatusField;
        
        private bool officialStatusValueSpecified;
        
        private LanguagePopulationDraft draftField;
        
        private bool draftValueSpecified;
        
        private string referencesField;
        
        private string[] altField;
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlAttribute("literacyPercent", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string LiteracyPercent {
            get {
                return this.literacyPercentField;
            }
            set {
                this.literacyPercentField = value;
            }
        }
        
        [XmlAttribute("writingPercent", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string WritingPercent {
            get {
                return this.writingPercentField;
            }
            set {
                this.writingPercentField = value;
            }
        }
        
        [XmlAttribute("populationPercent", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string PopulationPercent {
            get {
                return this.populationPercentField;
            }
            set {
                this.populationPercentField = value;
            }
        }
        
        [XmlAttribute("officialStatus", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public LanguagePopulationOfficialStatus OfficialStatusValue {
            get {
                return this.officialStatusField;
            }
            set {
                this.officialStatusField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool OfficialStatusValueSpecified {
            get {
                return this.officialStatusValueSpecified;
            }
            set {
                this.officialStatusValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public LanguagePopulationOfficialStatus? OfficialStatus {
            get {
                if ((this.OfficialStatusValueSpecified == false)) {
                    return null;
                }
                return this.OfficialStatusValue;
            }
            set {
                this.OfficialStatusValue = value.GetValueOrDefault();
                this.OfficialStatusValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public LanguagePopulationDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueSpecified;
            }
            set {
                this.draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public LanguagePopulationDraft? Draft {
            get {
                if ((this.DraftValueSpecified == false)) {
                    return null;
                }
                return this.DraftValue;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("postalCodeData", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("postalCodeData", Namespace="")]
    public class PostalCodeData
    {
        [XmlIgnore()]
        private Collection<PostCodeRegex> _postCodeRegex;
        
        [XmlElement("postCodeRegex", Namespace="")]
        public Collection<PostCodeRegex> PostCodeRegex {
            get {
                return this._postCodeRegex;
            }
        }
        
        [XmlIgnore()]
        public bool PostCodeRegexSpecified {
            get {
                return this.PostCodeRegex.Count != 0;
            }
        }

        public PostalCodeData() {
            this._postCodeRegex = new Collection<PostCodeRegex>();
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("postCodeRegex", Namespace="")]
    [XmlRootAttribute("postCodeRegex", Namespace="")]
    public class PostCodeRegex
    {
        private string textField;
        
        private string territoryIdField;
        
        private PostCodeRegexDraft draftField;
        
        private bool draftValueSpecified;
        
        [XmlText(DataType="string")]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [XmlAttribute("territoryId", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string TerritoryId {
            get {
                return this.territoryIdField;
            }
            set {
                this.territoryIdField = value;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public PostCodeRegexDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueSpecified;
            }
            set {
                this.draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public PostCodeRegexDraft? Draft {
            get {
                if ((this.DraftValueSpecified == false)) {
                    return null;
                }
                return this.DraftValue;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("calendarData", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("calendarData", Namespace="")]
    public class CalendarData
    {
        [XmlIgnore()]
        private Collection<Calendar> _calendar;
        
        [XmlElement("calendar", Namespace="")]
        public Collection<Calendar> Calendar {
            get {
                return this._calendar;
            }
        }
        
        [XmlIgnore()]
        public bool CalendarSpecified {
            get {
                return this.Calendar.Count != 0;
            }
        }

        public CalendarData() {
            this._calendar = new Collection<Calendar>();
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("calendar", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("calendar", Namespace="")]
    public class Calendar
    {
        private CalendarSystem calendarSystemField;
        
        private Eras erasField;
        
        private string typeField;
        
        private string[] territoriesField;
        
        private CalendarDraft draftField;
        
        private bool draftValueSpecified;
        
        private string referencesField;
        
        private string[] altField;
        
        [XmlElement("calendarSystem", Namespace="")]
        public CalendarSystem CalendarSystem {
            get {
                return this.calendarSystemField;
            }
            set {
                this.calendarSystemField = value;
            }
        }
        
        [XmlElement("eras", Namespace="")]
        public Eras Eras {
            get {
                return this.erasField;
            }
            set {
                this.erasField = value;
            }
        }
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlAttribute("territories", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Territories {
            get {
                return this.territoriesField;
            }
            set {
                this.territoriesField = value;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public CalendarDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueSpecified;
            }
            set {
                this.draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public CalendarDraft? Draft {
            get {
                if ((this.DraftValueSpecified == false)) {
                    return null;
                }
                return this.DraftValue;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("calendarSystem", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("calendarSystem", Namespace="")]
    public class CalendarSystem
    {
        private CalendarSystemType typeField;
        
        private string referencesField;
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified)]
        public CalendarSystemType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("eras", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("eras", Namespace="")]
    public class Eras
    {
        [XmlIgnore()]
        private Collection<Era> _era;
        
        private string referencesField;
        
        [XmlElement("era", Namespace="")]
        public Collection<Era> Era {
            get {
                return this._era;
            }
        }
        
        [XmlIgnore()]
        public bool EraSpecified {
            get {
                return this.Era.Count != 0;
            }
        }

        public Eras() {
            this._era = new Collection<Era>();
        }

        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("era", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("era", Namespace="")]
    public class Era
    {
        private string typeField;
        
        private string startField;
        
        private string endField;
        
        [XmlAttribute("type", Form=XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlAttribute("start", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [XmlAttribute("end", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("calendarPreferenceData", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("calendarPreferenceData", Namespace="")]
    public class CalendarPreferenceData
    {
        [XmlIgnore()]
        private Collection<CalendarPreference> _calendarPreference;
        
        [XmlElement("calendarPreference", Namespace="")]
        public Collection<CalendarPreference> CalendarPreference {
            get {
                return this._calendarPreference;
            }
        }
        
        [XmlIgnore()]
        public bool CalendarPreferenceSpecified {
            get {
                return this.CalendarPreference.Count != 0;
            }
        }

        public CalendarPreferenceData() {
            this._calendarPreference = new Collection<CalendarPreference>();
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("calendarPreference", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("calendarPreference", Namespace="")]
    public class CalendarPreference
    {
        private string[] territoriesField;
        
        private string[] orderingField;
        
        [XmlAttribute("territories", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Territories {
            get {
                return this.territoriesField;
            }
            set {
                this.territoriesField = value;
            }
        }
        
        [XmlAttribute("ordering", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Ordering {
            get {
                return this.orderingField;
            }
            set {
                this.orderingField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("weekData", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("weekData", Namespace="")]
    public class WeekData
    {
        [XmlIgnore()]
        private Collection<MinDays> _minDays;
        
        [XmlIgnore()]
        private Collection<FirstDay> _firstDay;
        
        [XmlIgnore()]
        private Collection<WeekendStart> _weekendStart;
        
        [XmlIgnore()]
        private Collection<WeekendEnd> _weekendEnd;
        
        [XmlIgnore()]
        private Collection<WeekOfPreference> _weekOfPreference;
        
        [XmlElement("minDays", Namespace="")]
        public Collection<MinDays> MinDays {
            get {
                return this._minDays;
            }
        }
        
        [XmlIgnore()]
        public bool MinDaysSpecified {
            get {
                return this.MinDays.Count != 0;
            }
        }

        public WeekData() {
            this._minDays = new Collection<MinDays>();
            this._firstDay = new Collection<FirstDay>();
            this._weekendStart = new Collection<WeekendStart>();
            this._weekendEnd = new Collection<WeekendEnd>();
            this._weekOfPreference = new Collection<WeekOfPreference>();
        }

        [XmlElement("firstDay", Namespace="")]
        public Collection<FirstDay> FirstDay {
            get {
                return this._firstDay;
            }
        }
        
        [XmlIgnore()]
        public bool FirstDaySpecified {
            get {
                return this.FirstDay.Count != 0;
            }
        }

        [XmlElement("weekendStart", Namespace="")]
        public Collection<WeekendStart> WeekendStart {
            get {
                return this._weekendStart;
            }
        }
        
        [XmlIgnore()]
        public bool WeekendStartSpecified {
            get {
                return this.WeekendStart.Count != 0;
            }
        }

        [XmlElement("weekendEnd", Namespace="")]
        public Collection<WeekendEnd> WeekendEnd {
            get {
                return this._weekendEnd;
            }
        }
        
        [XmlIgnore()]
        public bool WeekendEndSpecified {
            get {
                return this.WeekendEnd.Count != 0;
            }
        }

        [XmlElement("weekOfPreference", Namespace="")]
        public Collection<WeekOfPreference> WeekOfPreference {
            get {
                return this._weekOfPreference;
            }
        }
        
        [XmlIgnore()]
        public bool WeekOfPreferenceSpecified {
            get {
                return this.WeekOfPreference.Count != 0;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("minDays", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("minDays", Namespace="")]
    public class MinDays
    {
        private MinDaysCount countField;
        
        private string[] territoriesField;
        
        private MinDaysDraft draftField;
        
        private bool draftValueSpecified;
        
        private string referencesField;
        
        private string[] altField;
        
        [XmlAttribute("count", Form=XmlSchemaForm.Unqualified)]
        public MinDaysCount Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [XmlAttribute("territories", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Territories {
            get {
                return this.territoriesField;
            }
            set {
                this.territoriesField = value;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public MinDaysDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueSpecified;
            }
            set {
                this.draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public MinDaysDraft? Draft {
            get {
                if ((this.DraftValueSpecified == false)) {
                    return null;
                }
                return this.DraftValue;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("firstDay", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("firstDay", Namespace="")]
    public class FirstDay
    {
        private FirstDayDay dayField;
        
        private string[] territoriesField;
        
        private FirstDayDraft draftField;
        
        private bool draftValueSpecified;
        
        private string referencesField;
        
        private string[] altField;
        
        [XmlAttribute("day", Form=XmlSchemaForm.Unqualified)]
        public FirstDayDay Day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
        
        [XmlAttribute("territories", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Territories {
            get {
                return this.territoriesField;
            }
            set {
                this.territoriesField = value;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public FirstDayDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueSpecified;
            }
            set {
                this.draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public FirstDayDraft? Draft {
            get {
                if ((this.DraftValueSpecified == false)) {
                    return null;
                }
                return this.DraftValue;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlTypeAttribute("weekendStart", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("weekendStart", Namespace="")]
    public class WeekendStart
    {
        private WeekendStartDay dayField;
        
        private string[] territoriesField;
        
        private WeekendStartDraft draftField;
        
        private bool draftValueSpecified;
        
        private string referencesField;
        
        private string[] altField;
        
        [XmlAttribute("day", Form=XmlSchemaForm.Unqualified)]
        public WeekendStartDay Day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
        
        [XmlAttribute("territories", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Territories {
            get {
                return this.territoriesField;
            }
            set {
                this.territoriesField = value;
            }
        }
        
        [XmlAttribute("draft", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public WeekendStartDraft DraftValue {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool DraftValueSpecified {
            get {
                return this.draftValueSpecified;
            }
            set {
                this.draftValueSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public WeekendStartDraft? Draft {
            get {
                if ((this.DraftValueSpecified == false)) {
                    return null;
                }
                return this.DraftValue;
            }
            set {
                this.DraftValue = value.GetValueOrDefault();
                this.DraftValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("references", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        
        [XmlAttribute("alt", Form=XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
        public string[] Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
    }
}
