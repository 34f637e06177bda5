namespace SolteLio.Gozio
{
	using System;
	using SolteLio.UI;

	/// <summary>
	/// First class IoC capable service for the Gozio location SDK
	/// </summary>
	[System.CLSCompliant(false)]
	public interface IGozioLocationService : IService, IDisposable
	{
		#region Methods

		/// <summary>Starts this instance.</summary>
		void Start();

		/// <summary>Stops this instance.</summary>
		void Stop();

		/// <summary>Sets the mode.</summary>
		/// <param name="mode">The mode.</param>
		/// <param name="events">The events.</param>
		/// <param name="flags">The flags.</param>
		/// <returns>True if it is successful; false if it is not.</returns>
		bool SetMode(uint mode, uint events, uint flags);

		/// <summary>Initializes the specified version</summary>
		/// <param name="version">The version.</param>
		/// <param name="path">The path.</param>
		/// <returns>True if it is successful and has a valid state; false if it is not.</returns>
		bool Initialize(uint version, string path);

		/// <summary>Adds a site region.</summary>
		/// <param name="siteId">The site identifier.</param>
		/// <param name="hasIps">if set to <c>true</c> [has ips].</param>
		/// <param name="hasOutdoorIps">if set to <c>true</c> [has outdoor ips].</param>
		/// <param name="latitude">The latitude.</param>
		/// <param name="longitude">The longitude.</param>
		/// <param name="radius">The radius.</param>
		/// <param name="rotation">The rotation.</param>
		void AddSiteRegion(int siteId, bool hasIps, bool hasOutdoorIps, double latitude, double longitude, float radius, float rotation);

		/// <summary>
		/// Adds a site fiducial
		/// A fiducial can help guide individuals automatically or when the solution is not very good.
		/// They help identify a particular region that is expected to behavior better than most.
		/// </summary>
		/// <param name="siteId">The site identifier.</param>
		/// <param name="latitude">The latitude.</param>
		/// <param name="longitude">The longitude.</param>
		/// <param name="x">The x.</param>
		/// <param name="y">The y.</param>
		void AddSiteFiducial(int siteId, double latitude, double longitude, float x, float y);

		/// <summary>Starts the replay.</summary>
		/// <param name="fileName">Name of the file.</param>
		void ReplayStart(string fileName);

		/// <summary>
		/// Gets the geographic coordinates (latitude and longitude) for a location inside a given site's IPS grid
		///
		/// Call this function if a specific (x, y) point of a site is known and you wish
		///  to know its corresponding latitude and longitude positions. If (x, y) is within
		///  and invalid region of the site (i.e. IsValid&#40;siteId, x, y&#41; is false), the
		///  result will indicate failure.
		/// </summary>
		/// <param name="siteId">The site identifier.</param>
		/// <param name="x">The x.</param>
		/// <param name="y">The y.</param>
		/// <returns>A result of the latitude/longitude</returns>
		IGozioLocation GetLatLon(int siteId, double x, double y);

		/// <summary>Removes all the sites</summary>
		void RemoveAllSiteRegions();

		#endregion

		#region Properties

		/// <summary>Gets the IPS event location.</summary>
		[System.CLSCompliant(false)]
		uint IpsEventLocation { get; }

		/// <summary>Gets the ips mode navigation.</summary>
		[System.CLSCompliant(false)]
		uint IpsModeNavigation { get; }

		/// <summary>Gets the IPS mode off.</summary>
		[System.CLSCompliant(false)]
		uint IpsModeOff { get; }

		#endregion
	}
}
