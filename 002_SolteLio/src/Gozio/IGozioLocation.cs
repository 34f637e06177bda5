namespace SolteLio.Gozio
{
	using System;

	/// <summary>
	/// Gozio Location information is represented by this interface.
	/// </summary>
	public interface IGozioLocation : IFormattable, IDisposable
	{
		/// <summary>Gets the best accuracy.</summary>
		float Accuracy { get; }

		/// <summary>Gets the building ID.</summary>
		int BuildingId { get; }

		/// <summary>Gets the core accuracy.</summary>
		float CoreAccuracy { get; }

		/// <summary>Gets the core bearing.</summary>
		float CoreBearing { get; }

		/// <summary>Gets the core latitude.</summary>
		double CoreLatitude { get; }

		/// <summary>Gets the core longitude.</summary>
		double CoreLongitude { get; }

		/// <summary>Gets the core time stamp.</summary>
		DateTimeOffset CoreTimeStamp { get; }

		/// <summary>Gets the floor ID.</summary>
		int FloorId { get; }

		/// <summary>Gets the heading.</summary>
		float Heading { get; }

		/// <summary>Gets a value indicating whether this client is off site.</summary>
		bool IsOffSite { get; }

		/// <summary>Gets the provider.</summary>
		string Provider { get; }

		/// <summary>Gets the region.</summary>
		int Region { get; }

		/// <summary>Gets the site identifier.</summary>
		int SiteId { get; }

		/// <summary>
		/// Gets the site string, which is the site id if there is no short code is available.
		/// </summary>
		string SiteString { get; }

		/// <summary>Gets the time stamp.</summary>
		DateTimeOffset TimeStamp { get; }

		/// <summary>Gets a value indicating whether the core is valid.</summary>
		bool ValidCore { get; }

		/// <summary>Gets a value indicating whether the IPS report is valid.</summary>
		bool ValidIps { get; }

		/// <summary>Gets the location's x coordinate.</summary>
		float X { get; }

		/// <summary>Gets the location's y coordinate.</summary>
		float Y { get; }
	}
}
