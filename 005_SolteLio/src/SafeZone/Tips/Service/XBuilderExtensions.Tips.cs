/*
 * Extension methods on XBuilder that build tip-related fragments. The Query variants pass the
 * fragment from the matching builder method to XFragment<XQuery>.Build.GetRequest, so a query
 * always wraps exactly what the plain method returns. Only some of the methods check their
 * arguments.
 */
namespace SolteLio.SafeZone.Tips.Service
{
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using SolteLio.Linq;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
	using SolteLio.Messaging.Modules.UserLocation.Protocol;
	using SolteLio.Messaging.Stanzas;
	using SolteLio.SafeZone.Tips.Protocol;
	using static Validate;

	public static class XBuilderExtensions
	{
		/// <summary>
		/// Only the builder is checked. The returned fragment has no safe zone id, and
		/// XSafeZoneTipCategories validation requires one.
		/// </summary>
		public static XSafeZoneTipCategories GetRegistered([NotNull] this XBuilder<XSafeZoneTipCategories> builder)
		{
			Argument.IsNotNull<XBuilder<XSafeZoneTipCategories>>("builder", builder);

			return new XSafeZoneTipCategories
			{
			};
		}

		/// <summary>
		/// Neither the builder nor the service id is checked, so a null id yields a fragment with
		/// the id left unset.
		/// </summary>
		public static XSafeZoneTipCategories Get(this XBuilder<XSafeZoneTipCategories> builder, XServerId serviceId)
		{
			return new XSafeZoneTipCategories
			{
				SafeZoneId = serviceId
			};
		}

		public static XQuery GetQuery(this XBuilder<XSafeZoneTipCategories> builder, XServerId serviceId)
		{
			return
				XFragment<XQuery>
					.Build
					.GetRequest(
						XFragment<XSafeZoneTipCategories>
							.Build
							.Get(serviceId));
		}

		/// <summary>
		/// Identifies a single tip by its safe zone, raiser and tip id. Only the builder is checked
		/// for null.
		/// </summary>
		public static XSafeZoneTip Get([NotNull] this XBuilder<XSafeZoneTip> builder, XServerId safeZoneId, XAccountId raiserId, XStringId tipId)
		{
			Argument.IsNotNull<XBuilder<XSafeZoneTip>>("builder", builder);

			return new XSafeZoneTip
			{
				SafeZoneId = safeZoneId,
				RaiserId = raiserId,
				Id = tipId
			};
		}

		public static XQuery GetQuery(this XBuilder<XSafeZoneTip> builder, XServerId safeZoneId, XAccountId raiserId, XStringId tipId)
		{
			return
				XFragment<XQuery>
					.Build
					.GetRequest(
						XFragment<XSafeZoneTip>
							.Build
							.Get(safeZoneId, raiserId, tipId));
		}

		/// <summary>
		/// The tip id is a newly constructed XStringId, not a value the caller supplies, and no
		/// raiser is set. The result differs from RaiseAnonymous only in IsAnonymous.
		/// </summary>
		public static XSafeZoneTip Raise([NotNull] this XBuilder<XSafeZoneTip> builder, XServerId safeZoneId, XStringId categoryId, XGeoLocation location, string summary, bool hasPhoto)
		{
			Argument.IsNotNull<XBuilder<XSafeZoneTip>>("builder", builder);

			return new XSafeZoneTip
			{
				SafeZoneId = safeZoneId,
				Id = new XStringId(),
				CategoryId = categoryId,
				Location = location,
				Summary = summary,
				HasPhoto = hasPhoto
			};
		}

		/// <summary>
		/// This is the same as Raise, except that IsAnonymous is set to true.
		/// </summary>
		public static XSafeZoneTip RaiseAnonymous([NotNull] this XBuilder<XSafeZoneTip> builder, XServerId safeZoneId, XStringId categoryId, XGeoLocation location, string summary, bool hasPhoto)
		{
			Argument.IsNotNull<XBuilder<XSafeZoneTip>>("builder", builder);

			return new XSafeZoneTip
			{
				SafeZoneId = safeZoneId,
				Id = new XStringId(),
				CategoryId = categoryId,
				Location = location,
				Summary = summary,
				IsAnonymous = true,
				HasPhoto = hasPhoto
			};
		}

		/// <summary>
		/// Only the safe zone is set. The tip, raiser, state and note are left empty.
		/// </summary>
		public static XSafeZoneTipResolution GetResolution([NotNull] this XBuilder<XSafeZoneTipResolution> builder, [NotNull] XServerId safeZoneId)
		{
			Argument.IsNotNull<XBuilder<XSafeZoneTipResolution>>("builder", builder);
			Argument.IsNotNull<XServerId>("safeZoneId", safeZoneId);

			return new XSafeZoneTipResolution
			{
				SafeZoneId = safeZoneId
			};
		}
	
		/// <summary>
		/// The status string is stored as State. Note is the only argument that may be null.
		/// </summary>
		public static XSafeZoneTipResolution SetResolution([NotNull] this XBuilder<XSafeZoneTipResolution> builder, [NotNull] XServerId safeZoneId, [NotNull] XAccountId raiserId, [NotNull] XStringId tipId, [NotNull] string status, string note)
		{
			Argument.IsNotNull<XBuilder<XSafeZoneTipResolution>>("builder", builder);
			Argument.IsNotNull<XServerId>("safeZoneId", safeZoneId);
			Argument.IsNotNull<XAccountId>("raiserId", raiserId);
			Argument.IsNotNull<XStringId>("tipId", tipId);
			Argument.IsNotNull("status", status);

			return new XSafeZoneTipResolution
			{
				SafeZoneId = safeZoneId,
				State = status,
				Note = note,
				TipId = tipId,
				RaiserId = raiserId
			};
		}
	
		/// <summary>
		/// All filter arguments are copied as given, without checks. The rsmSet value carries the
		/// paging set for the result.
		/// </summary>
		public static XSafeZoneTips All(this XBuilder<XSafeZoneTips> builder, XServerId safeZoneId, string state, XStringId categoryId, XRsmSet rsmSet)
		{
			return new XSafeZoneTips
			{
				SafeZoneId = safeZoneId,
				State = state,
				RsmSet = rsmSet,
				CategoryId = categoryId
			};
		}

		/// <summary>
		/// This wraps the All result in a get request, with the same four arguments passed through
		/// unchanged.
		/// </summary>
		public static XQuery AllQuery(this XBuilder<XSafeZoneTips> builder, XServerId safeZoneId, string state, XStringId categoryId, XRsmSet rsmSet)
		{
			return
				XFragment<XQuery>
					.Build
					.GetRequest(
						XFragment<XSafeZoneTips>
							.Build
							.All(safeZoneId, state, categoryId, rsmSet));
		}
	}
}
