/*
 * Trims a safe-zone asset message to one of three named shapes before it is sent. CreateFormatter
 * turns a format name into one of the three static methods, and callers apply the returned
 * function to each asset. FormatList keeps the identity fields and, for live assets, type, status,
 * timestamp, a coordinates-only location and the user's name fields. FormatMap keeps the identity
 * fields, location and tags in both cases, and adds type, timestamp and user names for live
 * assets. FormatRaw passes the asset through untouched.
 */
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssetFormats
    {
        /// <summary>
        /// Format names matched exactly by CreateFormatter; each one maps to the method of the same
        /// kind below.
        /// </summary>
        public const string List = "list";
        public const string Map = "map";
        public const string Raw = "raw";

        /// <summary>
        /// Lists every format name that CreateFormatter accepts, in the same order as its cases.
        /// </summary>
        public static readonly IEnumerable<string> All =
            new[] { List, Map, Raw };

        /// <summary>
        /// Create asset message formatter for supplied format
        /// </summary>
        public static Func<XSafeZoneAsset, XSafeZoneAsset> CreateFormatter(string format)
        {
            // A C# string switch is ordinal and case-sensitive, so "List" or " list" falls to the
            // default branch.
            switch (format)
            {
                case XSafeZoneAssetFormats.List:
                    return FormatList;

                case XSafeZoneAssetFormats.Map:
                    return FormatMap;

                case XSafeZoneAssetFormats.Raw:
                    return FormatRaw;

                default:
                    // A null or unknown format name throws here instead of returning a
                    // pass-through formatter.
                    throw new ArgumentException($"Unsupported format '{format}'.");
            }
        }

        /// <summary>
        /// Remove tags and reduce location and user details to minimize message size
        /// </summary>
        /// <param name="asset"></param>
        public static XSafeZoneAsset FormatList([NotNull]XSafeZoneAsset asset)
        {
            // A removal keeps only the four identity fields, which leaves type, status, timestamp,
            // location, user and tags unset in the copy.
            if (asset.IsRemove)
                return new XSafeZoneAsset
                {
                    SafeZoneId = asset.SafeZoneId,
                    Id = asset.Id,
                    Version = asset.Version,
                    IsRemove = asset.IsRemove
                };
            else
            {
                // Tags are not copied in either branch of this method. The ?. operator leaves
                // Location or User null when the source has none.
                return new XSafeZoneAsset
                {
                    SafeZoneId = asset.SafeZoneId,
                    Id = asset.Id,
                    Version = asset.Version,
                    IsRemove = asset.IsRemove,
                    Type = asset.Type,
                    Status = asset.Status,
                    Timestamp = asset.Timestamp,
                    Location = asset.Location?.To(x => new XGeoLocation
                        {
                            Timestamp = x.Timestamp,
                            Latitude = x.Latitude,
                            Longitude = x.Longitude
                        }),
                    User = asset.User?.To(x => new XSafeZoneAssetUser
                        {
                            Fields =
                    {
                        DisplayName = asset.User.Fields.DisplayName,
                        GivenName = asset.User.Fields.GivenName,
                        FamilyName = asset.User.Fields.FamilyName
                    }
                        })
                };
            }
        }

        /// <summary>
        /// Place only presentation related attributes
        /// </summary>
        /// <param name="asset"></param>
        public static XSafeZoneAsset FormatMap([NotNull]XSafeZoneAsset asset)
        {
            // Unlike FormatList, a removal here still carries Location and Tags, and the same
            // instances are assigned rather than rebuilt.
            if (asset.IsRemove)
                return new XSafeZoneAsset
                {
                    SafeZoneId = asset.SafeZoneId,
                    Id = asset.Id,
                    Version = asset.Version,
                    IsRemove = asset.IsRemove,
                    Location = asset.Location,
                    Tags = asset.Tags
                };
            else
            {
                // Status is not copied here. Location and Tags are assigned as they are, while
                // User is rebuilt with only the three name fields.
                return new XSafeZoneAsset
                {
                    SafeZoneId = asset.SafeZoneId,
                    Id = asset.Id,
                    Version = asset.Version,
                    IsRemove = asset.IsRemove,
                    Type = asset.Type,
                    Timestamp = asset.Timestamp,
                    User = asset.User?.To(x => new XSafeZoneAssetUser
                        {
                            Fields =
                    {
                        DisplayName = asset.User.Fields.DisplayName,
                        GivenName = asset.User.Fields.GivenName,
                        FamilyName = asset.User.Fields.FamilyName
                    }
                        }),
                    Location = asset.Location,
                    Tags = asset.Tags
                };
            }
        }

        /// <summary>
        /// Return checkIn as is
        /// </summary>
        /// <param name="checkIn"></param>
        public static XSafeZoneAsset FormatRaw([NotNull]XSafeZoneAsset checkIn)
        {
            // Returns the same instance, not a copy, so later changes to the result also change
            // the caller's asset.
            return checkIn;
        }
    }
}
