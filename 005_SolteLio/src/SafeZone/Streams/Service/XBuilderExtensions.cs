using System.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Streams.Domain;
using SolteLio.SafeZone.Streams.Protocol;
using static Validate;

namespace SolteLio.SafeZone.Streams.Service
{
	public static class XBuilderExtensions
	{
		/// <summary>
		/// Builds an XSafeZoneStream from specified parameters.
		/// </summary>
		/// <param name="builder">The builder.</param>
		/// <param name="safeZoneId">The SafeZone id.</param>
		/// <param name="streamId">The stream id.</param>
		/// <param name="parameters">The parameters.</param>
		/// <returns>An XSafeZoneStream.</returns>
		public static XSafeZoneStream StartUpdate(this XBuilder<XSafeZoneStream> builder, XServerId safeZoneId, XStringId streamId, [NotNull] ISafeZoneStreamParameters parameters)
		{
			Argument.IsNotNull(nameof(parameters), parameters);

			// Only SafeZoneId and Id are set here; the parameters object fills in type, filters
			// and sorting on the same instance and returns the result.
			return parameters.ApplyTo(new XSafeZoneStream
									  {
									  	SafeZoneId = safeZoneId,
									  	Id = streamId
									  });
		}

		/// <summary>
		/// Builds an XSafeZoneStream that signals for the current stream to end.
		/// </summary>
		/// <param name="builder">The builder.</param>
		/// <param name="safeZoneId">The SafeZone id.</param>
		/// <param name="id">The stream id.</param>
		/// <returns>An XSafeZoneStream.</returns>
		public static XSafeZoneStream Stop(this XBuilder<XSafeZoneStream> builder, XServerId safeZoneId, XStringId id)
		{
			// Stop carries no type or filters; validation skips those checks whenever Stop is
			// true.
			return new XSafeZoneStream
				   {
					   SafeZoneId = safeZoneId,
					   Id = id,
					   Stop = true
				   };
		}
	}
}
