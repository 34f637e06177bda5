/*
 * Read-only typed view over a push payload dictionary. Every property looks its key up again on
 * each access and nothing is cached. Parsing happens at read time, so a malformed value fails only
 * when its property is read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using SolteLio.Collections.Generic;
using SolteLio.Messaging;

namespace SolteLio.Applications
{
    public class AndroidSafeZonePushNotification
    {
        public AndroidSafeZonePushNotification([NotNull] IDictionary<string, string> data)
        {
            Data = data;
        }

        #region Properties

        public string Action => Data.GetValueOrDefault("action");
        public string? Alert => Data.GetValueOrDefault("alert");
        /// <summary>
        /// Any present value that bool.TryParse does not read as true, such as "yes" or "false",
        /// yields false rather than null.
        /// </summary>
        public bool? CheckIn => Data.GetValueOrDefault("checkin")?.To(d => bool.TryParse(d, out var result) && result);
        /// <summary>
        /// Reads the same "checkin" key as CheckIn, but as the raw string.
        /// </summary>
        public string? CheckInMode => Data.GetValueOrDefault("checkin");
        /// <summary>
        /// True on the key's presence alone; its value is ignored.
        /// </summary>
        public bool ContentAvailable => Data.ContainsKey("content-available");
        public IDictionary<string, string> Data { get; }
        public string? Geometry => Data.GetValueOrDefault("geo_wkt");
        public XStringId Id => Data.GetValueOrDefault("id")!;
        /// <summary>
        /// int.Parse with the invariant culture throws FormatException on a value such as "2.5".
        /// </summary>
        public int? Level => Data.GetValueOrDefault("geo_level")?.To(d => int.Parse(d, CultureInfo.InvariantCulture));
        public string? Mode => Data.GetValueOrDefault("mode");
        public string? Priority => Data.GetValueOrDefault("priority");
        public XServerId ServiceId => (XServerId)Data.GetValueOrDefault("service")!;
        public bool? Receipt => Data.GetValueOrDefault("receipt")?.To(d => bool.TryParse(d, out var result) && result);
        public string? Sound => Data.GetValueOrDefault("sound");
        public string? Task => Data.GetValueOrDefault("task");
        public string? Title => Data.GetValueOrDefault("title");
        public string? Type => Data.GetValueOrDefault("type");
        public string? Url => Data.GetValueOrDefault("url");
        public string? Stanza => Data.GetValueOrDefault("stanza");

        #endregion
    }
}
