using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("MetadataDraft", Namespace="")]
    public enum MetadataDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("MinDaysCount", Namespace="")]
    public enum MinDaysCount {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,

        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,

        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,

        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,

        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,

        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("MinDaysDraft", Namespace="")]
    public enum MinDaysDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("NumberingSystemDraft", Namespace="")]
    public enum NumberingSystemDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("NumberingSystemType", Namespace="")]
    public enum NumberingSystemType {
        [System.Xml.Serialization.XmlEnumAttribute("numeric")]
        Numeric,

        [System.Xml.Serialization.XmlEnumAttribute("algorithmic")]
        Algorithmic,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PaperSizeDraft", Namespace="")]
    public enum PaperSizeDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PaperSizeType", Namespace="")]
    public enum PaperSizeType {
        A4,

        [System.Xml.Serialization.XmlEnumAttribute("US-Letter")]
        US_Letter,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PersonListType", Namespace="")]
    public enum PersonListType {
        [System.Xml.Serialization.XmlEnumAttribute("neutral")]
        Neutral,

        [System.Xml.Serialization.XmlEnumAttribute("mixedNeutral")]
        MixedNeutral,

        [System.Xml.Serialization.XmlEnumAttribute("maleTaints")]
        MaleTaints,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRangeDraft", Namespace="")]
    public enum PluralRangeDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRangeEnd", Namespace="")]
    public enum PluralRangeEnd {
        [System.Xml.Serialization.XmlEnumAttribute("zero")]
        Zero,

        [System.Xml.Serialization.XmlEnumAttribute("one")]
        One,

        [System.Xml.Serialization.XmlEnumAttribute("two")]
        Two,

        [System.Xml.Serialization.XmlEnumAttribute("few")]
        Few,

        [System.Xml.Serialization.XmlEnumAttribute("many")]
        Many,

        [System.Xml.Serialization.XmlEnumAttribute("other")]
        Other,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRangeResult", Namespace="")]
    public enum PluralRangeResult {
        [System.Xml.Serialization.XmlEnumAttribute("zero")]
        Zero,

        [System.Xml.Serialization.XmlEnumAttribute("one")]
        One,

        [System.Xml.Serialization.XmlEnumAttribute("two")]
        Two,

        [System.Xml.Serialization.XmlEnumAttribute("few")]
        Few,

        [System.Xml.Serialization.XmlEnumAttribute("many")]
        Many,

        [System.Xml.Serialization.XmlEnumAttribute("other")]
        Other,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRangeStart", Namespace="")]
    public enum PluralRangeStart {
        [System.Xml.Serialization.XmlEnumAttribute("zero")]
        Zero,

        [System.Xml.Serialization.XmlEnumAttribute("one")]
        One,

        [System.Xml.Serialization.XmlEnumAttribute("two")]
        Two,

        [System.Xml.Serialization.XmlEnumAttribute("few")]
        Few,

        [System.Xml.Serialization.XmlEnumAttribute("many")]
        Many,

        [System.Xml.Serialization.XmlEnumAttribute("other")]
        Other,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRangesDraft", Namespace="")]
    public enum PluralRangesDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRuleCount", Namespace="")]
    public enum PluralRuleCount {
        [System.Xml.Serialization.XmlEnumAttribute("zero")]
        Zero,

        [System.Xml.Serialization.XmlEnumAttribute("one")]
        One,

        [System.Xml.Serialization.XmlEnumAttribute("two")]
        Two,

        [System.Xml.Serialization.XmlEnumAttribute("few")]
        Few,

        [System.Xml.Serialization.XmlEnumAttribute("many")]
        Many,

        [System.Xml.Serialization.XmlEnumAttribute("other")]
        Other,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRuleDraft", Namespace="")]
    public enum PluralRuleDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralRulesDraft", Namespace="")]
    public enum PluralRulesDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralsDraft", Namespace="")]
    public enum PluralsDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PluralsType", Namespace="")]
    public enum PluralsType {
        [System.Xml.Serialization.XmlEnumAttribute("ordinal")]
        Ordinal,

        [System.Xml.Serialization.XmlEnumAttribute("cardinal")]
        Cardinal,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("PostCodeRegexDraft", Namespace="")]
    public enum PostCodeRegexDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("ReferenceDraft", Namespace="")]
    public enum ReferenceDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("ReferenceStandard", Namespace="")]
    public enum ReferenceStandard {
        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("RegionDraft", Namespace="")]
    public enum RegionDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("RgPathDraft", Namespace="")]
    public enum RgPathDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("ScriptAliasReason", Namespace="")]
    public enum ScriptAliasReason {
        [System.Xml.Serialization.XmlEnumAttribute("deprecated")]
        Deprecated,

        [System.Xml.Serialization.XmlEnumAttribute("overlong")]
        Overlong,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("ScriptCoverageDraft", Namespace="")]
    public enum ScriptCoverageDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("SerialElementsDraft", Namespace="")]
    public enum SerialElementsDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("SubdivisionAliasReason", Namespace="")]
    public enum SubdivisionAliasReason {
        [System.Xml.Serialization.XmlEnumAttribute("deprecated")]
        Deprecated,

        [System.Xml.Serialization.XmlEnumAttribute("overlong")]
        Overlong,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("SubstituteDraft", Namespace="")]
    public enum SubstituteDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("SuppressDraft", Namespace="")]
    public enum SuppressDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TelephoneCountryCodeDraft", Namespace="")]
    public enum TelephoneCountryCodeDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TerritoryAliasReason", Namespace="")]
    public enum TerritoryAliasReason {
        [System.Xml.Serialization.XmlEnumAttribute("deprecated")]
        Deprecated,

        [System.Xml.Serialization.XmlEnumAttribute("overlong")]
        Overlong,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TerritoryCoverageDraft", Namespace="")]
    public enum TerritoryCoverageDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TerritoryDraft", Namespace="")]
    public enum TerritoryDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TerritoryInfoDraft", Namespace="")]
    public enum TerritoryInfoDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TimezoneCoverageDraft", Namespace="")]
    public enum TimezoneCoverageDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TransformDirection", Namespace="")]
    public enum TransformDirection {
        [System.Xml.Serialization.XmlEnumAttribute("forward")]
        Forward,

        [System.Xml.Serialization.XmlEnumAttribute("backward")]
        Backward,

        [System.Xml.Serialization.XmlEnumAttribute("both")]
        Both,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TransformDraft", Namespace="")]
    public enum TransformDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("TransformVisibility", Namespace="")]
    public enum TransformVisibility {
        [System.Xml.Serialization.XmlEnumAttribute("internal")]
        Internal,

        [System.Xml.Serialization.XmlEnumAttribute("external")]
        External,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("UnitPreferenceDraft", Namespace="")]
    public enum UnitPreferenceDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("UnitPreferencesScope", Namespace="")]
    public enum UnitPreferencesScope {
        [System.Xml.Serialization.XmlEnumAttribute("small")]
        Small,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("ValidityDraft", Namespace="")]
    public enum ValidityDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("VariableDraft", Namespace="")]
    public enum VariableDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("VariantAliasReason", Namespace="")]
    public enum VariantAliasReason {
        [System.Xml.Serialization.XmlEnumAttribute("deprecated")]
        Deprecated,

        [System.Xml.Serialization.XmlEnumAttribute("overlong")]
        Overlong,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("WeekendEndDay", Namespace="")]
    public enum WeekendEndDay {
        [System.Xml.Serialization.XmlEnumAttribute("sun")]
        Sun,

        [System.Xml.Serialization.XmlEnumAttribute("mon")]
        Mon,

        [System.Xml.Serialization.XmlEnumAttribute("tue")]
        Tue,

        [System.Xml.Serialization.XmlEnumAttribute("wed")]
        Wed,

        [System.Xml.Serialization.XmlEnumAttribute("thu")]
        Thu,

        [System.Xml.Serialization.XmlEnumAttribute("fri")]
        Fri,

        [System.Xml.Serialization.XmlEnumAttribute("sat")]
        Sat,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("WeekendEndDraft", Namespace="")]
    public enum WeekendEndDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("WeekendStartDay", Namespace="")]
    public enum WeekendStartDay {
        [System.Xml.Serialization.XmlEnumAttribute("sun")]
        Sun,

        [System.Xml.Serialization.XmlEnumAttribute("mon")]
        Mon,

        [System.Xml.Serialization.XmlEnumAttribute("tue")]
        Tue,

        [System.Xml.Serialization.XmlEnumAttribute("wed")]
        Wed,

        [System.Xml.Serialization.XmlEnumAttribute("thu")]
        Thu,

        [System.Xml.Serialization.XmlEnumAttribute("fri")]
        Fri,

        [System.Xml.Serialization.XmlEnumAttribute("sat")]
        Sat,
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType("WeekendStartDraft", Namespace="")]
    public enum WeekendStartDraft {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("contributed")]
        Contributed,

        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,

        [System.Xml.Serialization.XmlEnumAttribute("unconfirmed")]
        Unconfirmed,

        [System.Xml.Serialization.XmlEnumAttribute("true")]
        True,

        [System.Xml.Serialization.XmlEnumAttribute("false")]
        False,
    }
}
