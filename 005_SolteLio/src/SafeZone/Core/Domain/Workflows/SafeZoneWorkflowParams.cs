/*
 * Describes the data-form fields that carry SafeZone workflow parameters: regions, region groups,
 * senders, sender groups and a geo-location. Each field pairs a wire name, a label and usually a
 * form field type with a converter that turns the raw string values into typed ids. The string-id
 * fields also validate against XStringId.RegexPattern. Every member except GeoLocation is an
 * expression-bodied property, so each read builds a new field object. GeoLocation is one shared
 * instance made once through AsSealed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.Messaging.Modules.UserLocation.Protocol;

using JetBrains.Annotations;

using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Domain.Workflows
{
    public class SafeZoneWorkflowParams
    {
        /// <summary>
        /// Single-value converter: it casts only the first raw value and ignores any extra values.
        /// On empty input, FirstOrDefault passes null to the cast.
        /// </summary>
        public static XDataField<XStringId> RegionId
            => new XDataField<XStringId>
            {
                Name = @"safezone.region.id",
                Label = @"Region",
                Type = @"text-single",
                Converter = values => (XStringId) values.FirstOrDefault(),
                Validate = new XDataValidate
                {
                    Regex = new XDataValidateRegex
                    {
                        Pattern = XStringId.RegexPattern,
                    },
                }
            };
        /// <summary>
        /// Multi-value counterpart of RegionId, using the same regex. Because Select is deferred,
        /// the casts run only when the converted sequence is enumerated.
        /// </summary>
        public static XDataField<IEnumerable<XStringId>> RegionIds
            => new XDataField<IEnumerable<XStringId>>
               {
                   Name = @"safezone.region.ids",
                   Label = @"Regions",
                   Type = @"text-multi",
                   Converter = values => values.Select(x => (XStringId) x),
                   Validate = new XDataValidate
                   {
                       Regex = new XDataValidateRegex
                       {
                           Pattern = XStringId.RegexPattern,
                       },
                   }
               };

        /// <summary>
        /// Same shape as RegionId, but read under "safezone.region-group.id", so region and
        /// region-group ids never share a form slot.
        /// </summary>
        public static XDataField<XStringId> RegionGroupId
            => new XDataField<XStringId>
               {
                   Name = @"safezone.region-group.id",
                   Label = @"Region Group",
                   Type = @"text-single",
                   Converter = values => (XStringId) values.FirstOrDefault(),
                   Validate = new XDataValidate
                   {
                       Regex = new XDataValidateRegex
                       {
                           Pattern = XStringId.RegexPattern,
                       },
                   }
               };
        /// <summary>
        /// Mirrors RegionIds for region groups. The conversion is lazy per value and uses the same
        /// XStringId pattern validation.
        /// </summary>
        public static XDataField<IEnumerable<XStringId>> RegionGroupIds
            => new XDataField<IEnumerable<XStringId>>
               {
                   Name = @"safezone.region-group.ids",
                   Label = @"Region Groups",
                   Type = @"text-multi",
                   Converter = values => values.Select(x => (XStringId) x),
                   Validate = new XDataValidate
                   {
                       Regex = new XDataValidateRegex
                       {
                           Pattern = XStringId.RegexPattern,
                       },
                   }
               };

        /// <summary>
        /// Unlike the string-id fields, this uses the jid-single type and converts to XAccountId
        /// with no regex validation. Only the first value is kept.
        /// </summary>
        public static XDataField<XAccountId> SenderId
            => new XDataField<XAccountId>
               {
                   Name = @"safezone.sender.id",
                   Label = @"Sender: ID",
                   Type = @"jid-single",
                   Converter = values => (XAccountId) values.FirstOrDefault(),
               };
        /// <summary>
        /// Declared as text-multi rather than a jid type, and has no validation. Each raw value is
        /// cast to XAccountId lazily.
        /// </summary>
        public static XDataField<IEnumerable<XAccountId>> SenderIds
            => new XDataField<IEnumerable<XAccountId>>
               {
                   Name = @"safezone.sender.ids",
                   Label = @"Sender: IDs",
                   Type = @"text-multi",
                   Converter = values => values.Select(x => (XAccountId) x),
               };

        /// <summary>
        /// Sender groups use XStringId and its regex, unlike individual senders, which are
        /// XAccountId.
        /// </summary>
        public static XDataField<IEnumerable<XStringId>> SenderGroupIds
            => new XDataField<IEnumerable<XStringId>>
               {
                   Name = @"safezone.sender.group.ids",
                   Label = @"Sender: Group IDs",
                   Type = @"text-multi",
                   Converter = values => values.Select(x => (XStringId) x),
                   Validate = new XDataValidate
                   {
                       Regex = new XDataValidateRegex
                       {
                           Pattern = XStringId.RegexPattern
                       },
                   }
               };

        /// <summary>
        /// This static readonly field is built once and shared by every reader, unlike the
        /// properties above. It sets ElementConverter rather than Converter and gives no Type or
        /// Validate.
        /// </summary>
        public static readonly XDataField<XGeoLocation> GeoLocation = new XDataField<XGeoLocation>
                                                                      {
                                                                          Name = @"safezone.geoloc",
                                                                          Label = @"Geo-location",
                                                                          ElementConverter = x => (XGeoLocation) x
                                                                      }.AsSealed();
    }
}
