namespace SolteLio.Galraria.Nao
{
	using System;
	using SolteLio.Threading.Tasks;

	/// <summary>
	/// Generic NAO based location manager
	/// </summary>
	public interface INaoLocationManager : INaoService
	{
		#region Properties

		/// <summary>Gets the API key.</summary>
		string ApiKey { get; }

		/// <summary>
		/// Gets the database versions.
		/// format should be: siteid_version;siteid_version;siteid_version
		/// </summary>
		string DatabaseVersions { get; }

		/// <summary>
		/// Gets the site that was entered
		/// </summary>
		IObservable<string> EnteredSite { get; }

		/// <summary>
		/// Gets the site that was exited
		/// </summary>
		IObservable<string> ExitedSite { get; }

		#endregion
	}
}
