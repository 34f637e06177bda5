/*
 * Defines the feature identifiers for the three alert call types and maps alert type strings onto
 * them. The identifiers are shared XStringId instances, so every caller gets the same objects.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using System.Collections.Generic;
    using Messaging;

    public static class XSafeZoneAppAlertFeatureNames
    {
        public static readonly XStringId
            DuressCall = (XStringId)"duresscall",
            FirstAidCall = (XStringId)"firstaidcall",
            HelpCall = (XStringId)"helpcall";

        /// <summary>
        /// Is an iterator, so the sequence is rebuilt on each enumeration. It always yields exactly
        /// three names, in the order duress, first aid, help.
        /// </summary>
        public static IEnumerable<XStringId> All
        {
            get
            {
                yield return DuressCall;
                yield return FirstAidCall;
                yield return HelpCall;
            }
        }

        /// <summary>
        /// Matches case-sensitively, and an unrecognised or null alertType gives null. Callers must
        /// check for null, because this method does not default to duress the way GetPhone does.
        /// </summary>
        public static XStringId FromAlertType(string alertType)
        {
            switch (alertType)
            {
                case "firstaid":
                    return FirstAidCall;
                case "help":
                    return HelpCall;
                case "duress":
                    return DuressCall;
                default:
                    return null;
            }
        }
    }
}
