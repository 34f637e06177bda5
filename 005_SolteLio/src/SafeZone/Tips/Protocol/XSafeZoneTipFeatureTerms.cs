/*
 * Maps four tip feature term keys to their display labels.
 */
using System.Collections.Generic;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public class XSafeZoneTipFeatureTerms
    {
        public const string ReportATip = "report-a-tip";
        public const string SeeItSayIt = "see-it-say-it";
        public const string SendAReport = "send-a-report";
        public const string ReportSomething = "report-something";

        /// <summary>
        /// Expression-bodied, so every read builds a new dictionary that callers may change without
        /// affecting others. The initializer calls Add, so a repeated key would throw
        /// ArgumentException.
        /// </summary>
        public static IDictionary<string, string> AllTerms => new Dictionary<string, string>()
            {
                {ReportATip, "Report a Tip"},
                {SendAReport, "Send a Report"},
                {SeeItSayIt, "See it? Say It!"},
                {ReportSomething, "Report Something"}
            }
            ;
    }
}
