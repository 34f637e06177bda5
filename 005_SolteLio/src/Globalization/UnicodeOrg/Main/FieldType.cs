using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SolteLio.Globalization.UnicodeOrg.Main
{
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("FieldType", Namespace = "")]
    public enum FieldType
    {
        [XmlEnum("era")]
        Era,

        [XmlEnum("era-short")]
        Era_Short,

        [XmlEnum("era-narrow")]
        Era_Narrow,

        [XmlEnum("year")]
        Year,

        [XmlEnum("year-short")]
        Year_Short,

        [XmlEnum("year-narrow")]
        Year_Narrow,

        [XmlEnum("quarter")]
        Quarter,

        [XmlEnum("quarter-short")]
        Quarter_Short,

        [XmlEnum("quarter-narrow")]
        Quarter_Narrow,

        [XmlEnum("month")]
        Month,

        [XmlEnum("month-short")]
        Month_Short,

        [XmlEnum("month-narrow")]
        Month_Narrow,

        [XmlEnum("week")]
        Week,

        [XmlEnum("week-short")]
        Week_Short,

        [XmlEnum("week-narrow")]
        Week_Narrow,

        [XmlEnum("weekOfMonth")]
        WeekOfMonth,

        [XmlEnum("weekOfMonth-short")]
        WeekOfMonth_Short,

        [XmlEnum("weekOfMonth-narrow")]
        WeekOfMonth_Narrow,

        [XmlEnum("day")]
        Day,

        [XmlEnum("day-short")]
        Day_Short,

        [XmlEnum("day-narrow")]
        Day_Narrow,

        [XmlEnum("dayOfYear")]
        DayOfYear,

        [XmlEnum("dayOfYear-short")]
        DayOfYear_Short,

        [XmlEnum("dayOfYear-narrow")]
        DayOfYear_Narrow,

        [XmlEnum("weekday")]
        Weekday,

        [XmlEnum("weekday-short")]
        Weekday_Short,

        [XmlEnum("weekday-narrow")]
        Weekday_Narrow,

        [XmlEnum("weekdayOfMonth")]
        WeekdayOfMonth,

        [XmlEnum("weekdayOfMonth-short")]
        WeekdayOfMonth_Short,

        [XmlEnum("weekdayOfMonth-narrow")]
        WeekdayOfMonth_Narrow,

        [XmlEnum("sun")]
        Sun,

        [XmlEnum("sun-short")]
        Sun_Short,

        [XmlEnum("sun-narrow")]
        Sun_Narrow,

        [XmlEnum("mon")]
        Mon,

        [XmlEnum("mon-short")]
        Mon_Short,

        [XmlEnum("mon-narrow")]
        Mon_Narrow,

        [XmlEnum("tue")]
        Tue,

        [XmlEnum("tue-short")]
        Tue_Short,

        [XmlEnum("tue-narrow")]
        Tue_Narrow,

        [XmlEnum("wed")]
        Wed,

        [XmlEnum("wed-short")]
        Wed_Short,

        [XmlEnum("wed-narrow")]
        Wed_Narrow,

        [XmlEnum("thu")]
        Thu,

        [XmlEnum("thu-short")]
        Thu_Short,

        [XmlEnum("thu-narrow")]
        Thu_Narrow,

        [XmlEnum("fri")]
        Fri,

        [XmlEnum("fri-short")]
        Fri_Short,

        [XmlEnum("fri-narrow")]
        Fri_Narrow,

        [XmlEnum("sat")]
        Sat,

        [XmlEnum("sat-short")]
        Sat_Short,

        [XmlEnum("sat-narrow")]
        Sat_Narrow,

        [XmlEnum("dayperiod")]
        Dayperiod,

        [XmlEnum("dayperiod-short")]
        Dayperiod_Short,

        [XmlEnum("dayperiod-narrow")]
        Dayperiod_Narrow,

        [XmlEnum("hour")]
        Hour,

        [XmlEnum("hour-short")]
        Hour_Short,

        [XmlEnum("hour-narrow")]
        Hour_Narrow,

        [XmlEnum("minute")]
        Minute,

        [XmlEnum("minute-short")]
        Minute_Short,

        [XmlEnum("minute-narrow")]
        Minute_Narrow,

        [XmlEnum("second")]
        Second,

        [XmlEnum("second-short")]
        Second_Short,

        [XmlEnum("second-narrow")]
        Second_Narrow,

        [XmlEnum("zone")]
        Zone,

        [XmlEnum("zone-short")]
        Zone_Short,

        [XmlEnum("zone-narrow")]
        Zone_Narrow,
    }
}
