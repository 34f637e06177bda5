/*
 * Produces trimmed copies of a check-in for three output shapes, chosen by name through
 * CreateFormatter. List keeps identity, status, timing and name fields, and rebuilds the location
 * with only its timestamp and coordinates. Map leaves out the check-in and escalated timestamps
 * but keeps the whole location and the tags. Raw hands back the same instance. For removals, list
 * keeps only the ids, version and removal flag, while map also keeps location and tags.
 */
using System;
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
  public class XSafeZoneCheckInFormats
  {
    public const string List = "list";
    public const string Map = "map";
    public const string Raw = "raw";
    /// <summary>
    /// Lists the same three names that CreateFormatter accepts.
    /// </summary>
    public static readonly IEnumerable<string> All = new string[3]
    {
      "list",
      "map",
      "raw"
    };

    public static XSafeZoneCheckIn FormatList([NotNull] XSafeZoneCheckIn checkIn)
    {
      XSafeZoneCheckIn xsafeZoneCheckIn;
      // A removal entry carries only the safe zone id, user id, version and removal flag. Status,
      // timestamps, names and location are left out.
      if (checkIn.IsRemove)
        xsafeZoneCheckIn = new XSafeZoneCheckIn
        {
          SafeZoneId = checkIn.SafeZoneId,
          UserId = checkIn.UserId,
          Version = checkIn.Version,
          IsRemove = checkIn.IsRemove
        };
      else
      {
        // When a location is present, it is rebuilt with only its timestamp, latitude and
        // longitude, so any other location data is dropped. A null location stays null.
        xsafeZoneCheckIn = new XSafeZoneCheckIn
        {
          SafeZoneId = checkIn.SafeZoneId,
          UserId = checkIn.UserId,
          Version = checkIn.Version,
          IsRemove = checkIn.IsRemove,
          Type = checkIn.Type,
          Status = checkIn.Status,
          CheckInTimestamp = checkIn.CheckInTimestamp,
          Timestamp = checkIn.Timestamp,
          EscalateTimestamp = checkIn.EscalateTimestamp,
          EscalatedTimestamp = checkIn.EscalatedTimestamp,
          StaleInMinutes = checkIn.StaleInMinutes,
          Location = (object) checkIn.Location == null ? null : ToExtension.To<SolteLio.Messaging.Modules.UserLocation.Protocol.XGeoLocation, SolteLio.Messaging.Modules.UserLocation.Protocol.XGeoLocation>(checkIn.Location, (x => new SolteLio.Messaging.Modules.UserLocation.Protocol.XGeoLocation
          {
            Timestamp = x.Timestamp,
            Latitude = x.Latitude,
            Longitude = x.Longitude
          }))
        };
        // The name values are copied into the new instance's own Fields object, one property at a
        // time.
        xsafeZoneCheckIn.Fields.DisplayName = checkIn.Fields.DisplayName;
        xsafeZoneCheckIn.Fields.GivenName = checkIn.Fields.GivenName;
        xsafeZoneCheckIn.Fields.FamilyName = checkIn.Fields.FamilyName;
      }
      return xsafeZoneCheckIn;
    }

    public static XSafeZoneCheckIn FormatMap([NotNull] XSafeZoneCheckIn checkIn)
    {
      XSafeZoneCheckIn xsafeZoneCheckIn;
      // Unlike the list format, map keeps Location and Tags even for removals, and it assigns the
      // source's values directly instead of rebuilding the location.
      if (checkIn.IsRemove)
        xsafeZoneCheckIn = new XSafeZoneCheckIn
        {
          SafeZoneId = checkIn.SafeZoneId,
          UserId = checkIn.UserId,
          Version = checkIn.Version,
          IsRemove = checkIn.IsRemove,
          Location = checkIn.Location,
          Tags = checkIn.Tags
        };
      else
        xsafeZoneCheckIn = new XSafeZoneCheckIn
        {
          SafeZoneId = checkIn.SafeZoneId,
          UserId = checkIn.UserId,
          Version = checkIn.Version,
          IsRemove = checkIn.IsRemove,
          Type = checkIn.Type,
          Status = checkIn.Status,
          Timestamp = checkIn.Timestamp,
          EscalateTimestamp = checkIn.EscalateTimestamp,
          StaleInMinutes = checkIn.StaleInMinutes,
          Fields = {
            DisplayName = checkIn.Fields.DisplayName,
            GivenName = checkIn.Fields.GivenName,
            FamilyName = checkIn.Fields.FamilyName
          },
          Location = checkIn.Location,
          Tags = checkIn.Tags
        };
      return xsafeZoneCheckIn;
    }

    /// <summary>
    /// No copy is made, so a caller holding the result holds the original check-in.
    /// </summary>
    public static XSafeZoneCheckIn FormatRaw([NotNull] XSafeZoneCheckIn checkIn) => checkIn;

    /// <summary>
    /// Matching is exact and case-sensitive. For example, "List", an empty string or null all fall
    /// to the default branch and throw ArgumentException.
    /// </summary>
    public static Func<XSafeZoneCheckIn, XSafeZoneCheckIn> CreateFormatter(string format)
    {
      switch (format)
      {
        case "list":
          return new Func<XSafeZoneCheckIn, XSafeZoneCheckIn>(XSafeZoneCheckInFormats.FormatList);
        case "map":
          return new Func<XSafeZoneCheckIn, XSafeZoneCheckIn>(XSafeZoneCheckInFormats.FormatMap);
        case "raw":
          return new Func<XSafeZoneCheckIn, XSafeZoneCheckIn>(XSafeZoneCheckInFormats.FormatRaw);
        default:
          throw new ArgumentException("Unsupported format '" + format + "'.");
      }
    }
  }
}
