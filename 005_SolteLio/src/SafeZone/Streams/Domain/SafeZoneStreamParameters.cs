/*
 * Filters used when searching streams: free-text matching over a user's form fields and a
 * point-in-polygon test on a location. Text search splits the query into space-separated keywords.
 * It passes only if every keyword occurs, ignoring case, in at least one field. An empty query
 * matches everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PostSharp.Patterns.Contracts;

using SolteLio.Geography;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Streams.Domain
{
    public class SafeZoneStreamParameters
    {
        /// <summary>
        /// A lazy iterator, so the field list is rebuilt each time it is enumerated, once per
        /// keyword during a search.
        /// </summary>
        public static IEnumerable<string> SelectUserFormFields([NotNull] XSafeZoneUserFormFields formFields)
        {
            yield return formFields.GivenName;
            yield return formFields.FamilyName;
            yield return formFields.DisplayName;
            yield return formFields.EmailAddressRaw;
            yield return formFields.MobilePhoneRaw;
            yield return formFields.UserId;
            yield return formFields.BadgeNumber;
        }

        public static bool SearchUserFormFields([NotNull] XSafeZoneUserFormFields formFields, string search)
        {
            if (!String.IsNullOrEmpty(search)) {
                return SearchFields(SelectUserFormFields(formFields), search);
            }

            return true;
        }

        public static bool SearchFields([NotNull] IEnumerable<string> fields, string search)
        {
            if (!String.IsNullOrEmpty(search)) {
                var keywords = search.Split(' ', StringSplitOptions.RemoveEmptyEntries);

                // For "ann smith", both "ann" and "smith" must each appear in some field, though
                // not necessarily the same one. A query of only spaces yields no keywords, so All
                // returns true.
                var all = keywords.All(k => fields.Any(f => StringComparer.OrdinalIgnoreCase.Contains(f, k)));
                if (!all) {
                    return false;
                }
            }

            return true;
        }

        public static bool SearchPolygon(GeoPolygon polygon, XGeoLocation location)
        {
            if (polygon != null) {
                var latitude = location?.Latitude;
                var longitude = location?.Longitude;

                // With a polygon set, a null location or a missing coordinate fails the test. With
                // no polygon, every location passes.
                if (!latitude.HasValue || !longitude.HasValue || !polygon.IsPointInside(new GeoCoordinates2D(latitude.Value, longitude.Value))) {
                    return false;
                }
            }

            return true;
        }
    }
}
