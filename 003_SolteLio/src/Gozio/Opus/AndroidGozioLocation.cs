/*
 * Adapts one SDK position object to IGozioLocation, reading each value through on every access.
 * Only the two times and the site string are converted, and disposing the wrapper disposes the SDK
 * object.
 */
using System;

namespace SolteLio.Gozio.Opus
{
    /// <summary>
    /// One Gozio SDK position report behind the shared <see cref="IGozioLocation"/>; the SDK's
    /// millisecond times become UTC offsets.
    /// </summary>
    public class AndroidGozioLocation : IGozioLocation
    {
        private readonly global::Gozio.Opus.GZMLocation _location;

        public AndroidGozioLocation([NotNull] global::Gozio.Opus.GZMLocation location)
        {
            _location = location;
        }

        public float Accuracy => _location.Accuracy;
        public int BuildingId => _location.BuildingId;
        public float CoreAccuracy => _location.CoreAccuracy;
        public float CoreBearing => _location.CoreBearing;
        public double CoreLatitude => _location.CoreLatitude;
        public double CoreLongitude => _location.CoreLongitude;
        /// <summary>
        /// Example: 0 gives the Unix epoch at offset zero, and 1500 gives one and a half seconds
        /// after it.
        /// </summary>
        public DateTimeOffset CoreTimeStamp => DateTimeOffset.FromUnixTimeMilliseconds(_location.CoreTimeStamp);
        public int FloorId => _location.FloorId;
        public float Heading => _location.Heading;
        public bool IsOffSite => _location.IsOffSite;
        public string Provider => _location.Provider;
        public int Region => _location.Region;
        public int SiteId => _location.SiteId;
        /// <summary>
        /// With no site string from the SDK, the numeric id is used as invariant text, for example
        /// 42 becomes "42".
        /// </summary>
        public string SiteString => _location.SiteString ?? Culture.Invariant($"{_location.SiteId}");
        public DateTimeOffset TimeStamp => DateTimeOffset.FromUnixTimeMilliseconds(_location.TimeStamp);
        public bool ValidCore => _location.ValidCore;
        public bool ValidIps => _location.ValidIps;
        public float X => _location.X;
        public float Y => _location.Y;

        /// <summary>
        /// The format and provider are ignored; both ToString forms give the same debug text.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) => this.DebugString();

        public override string ToString() => this.DebugString();

        /// <summary>
        /// The wrapper owns the SDK object, so whoever holds the wrapper must dispose it.
        /// </summary>
        public void Dispose() => _location.Dispose();
    }
}
