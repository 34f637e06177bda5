/*
 * Forwards each IGozioLocationService call to the SDK's location service. The interface's unsigned
 * numbers are cast to the SDK's int parameters, and positions the SDK returns are wrapped as
 * AndroidGozioLocation. The unsigned members are why the class is marked as not CLS-compliant.
 */
using System;

namespace SolteLio.Gozio.Opus
{
    /// <summary>
    /// The Gozio SDK's location service behind the shared <see cref="IGozioLocationService"/>.
    /// </summary>
    [CLSCompliant(false)]
    public class AndroidGozioLocationService : IGozioLocationService
    {
        /// <summary>
        /// The single SDK instance that every call goes to; Dispose releases it.
        /// </summary>
        private readonly global::Gozio.Opus.GZMLocationService _service;

        public AndroidGozioLocationService([NotNull] global::Gozio.Opus.GZMLocationService service)
        {
            _service = service;
        }

        /// <summary>
        /// These values come from the SDK's static fields, not from the wrapped instance.
        /// </summary>
        public uint IpsEventLocation => global::Gozio.Opus.GZMLocationService.IpsEventLocation;

        public uint IpsModeNavigation => global::Gozio.Opus.GZMLocationService.IpsModeNavigation;

        public uint IpsModeOff => global::Gozio.Opus.GZMLocationService.IpsModeOff;

        public void Start() => _service.Start();

        public void Stop() => _service.Stop();

        /// <summary>
        /// Each unsigned argument is cast to int before the call, and the SDK's result is passed
        /// back unchanged.
        /// </summary>
        public bool SetMode(uint mode, uint events, uint flags) => _service.SetMode((int)mode, (int)events, (int)flags);

        /// <summary>
        /// The version and data path go to the SDK as given, apart from casting the version to int.
        /// </summary>
        public bool Initialize(uint version, string path) => _service.Initialize((int)version, path);

        public void AddSiteRegion(int siteId, bool hasIps, bool hasOutdoorIps, double latitude, double longitude, float radius, float rotation)
            => _service.AddSiteRegion(siteId, hasIps, hasOutdoorIps, latitude, longitude, radius, rotation);

        public void AddSiteFiducial(int siteId, double latitude, double longitude, float x, float y)
            => _service.AddSiteFiducial(siteId, latitude, longitude, x, y);

        public void ReplayStart(string fileName) => _service.ReplayStart(fileName);

        /// <summary>
        /// Each call wraps a fresh SDK object, which the caller then owns and disposes through the
        /// returned location.
        /// </summary>
        public IGozioLocation GetLatLon(int siteId, double x, double y) => new AndroidGozioLocation(_service.GetLatLon(siteId, x, y));

        public void RemoveAllSiteRegions() => _service.RemoveAllSiteRegions();

        public void Dispose() => _service.Dispose();
    }
}
