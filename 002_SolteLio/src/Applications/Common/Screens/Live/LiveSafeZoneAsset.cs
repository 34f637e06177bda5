/*
 * Wraps one asset record as an observable live item. Its properties are computed from the current
 * `_asset` on each read, and replacing the record through `Asset` raises one blanket change
 * notice. Staleness compares the record's age against the per-asset threshold from
 * `SafeZoneAsset.GetStaleIn`, and an "offline" status also counts as stale. Staleness drives both
 * the reported status, which becomes "unknown" unless the asset is in duress, and the choice
 * between normal and stale icons. `UserGroups` is always null for assets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SolteLio.Applications.Common.ScreenModels.Events;
using SolteLio.Applications.Domain;
using SolteLio.Applications.Domain.Reporting;
using SolteLio.Applications.DomainEvents;
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Contracts;
using SolteLio.Applications.Services.Events;
using SolteLio.Collections.Generic;
using SolteLio.Geography;
using SolteLio.Logging;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Domain;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Assets.Domain;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Security.Cryptography;
using SolteLio.Threading.Tasks;
using PostSharp;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Threading;
using Prism.Events;
using Prism.Navigation;

namespace SolteLio.Applications.Common.Screens.Live
{
		[CancelAsync]
		public partial class LiveSafeZoneAsset : ObservablePropertyObject, ILiveItem
		{
				/// <summary>
				/// Volatile, so a record replaced by the setter is seen by readers on other
				/// threads; every property re-reads it.
				/// </summary>
				private volatile XSafeZoneAsset _asset;

				#region Constructors


				public LiveSafeZoneAsset( [NotNull] XSafeZoneAsset asset )
				{
						_asset = asset.AsSealed();
				}

				#endregion

				#region Underlying Properties

				/// <summary>
				/// Clamped at zero so a future timestamp never gives a negative age; a missing
				/// timestamp also gives zero.
				/// </summary>
				public TimeSpan Age => _asset.Timestamp == null
						? TimeSpan.Zero
						: Compare.Max( TimeSpan.Zero, Time.UtcNow - _asset.Timestamp.Value );

				[NotNull]
				public XSafeZoneAsset Asset
				{
						get => _asset;
						set
						{
								_asset = value.AsSealed();

								// `Age`, `IsStale`, `Status` and the icon also depend on the
								// clock, so their values drift over time even when no notification
								// is raised.
								OnPropertiesChanged();
						}
				}

				/// <summary>
				/// Falls back to the empty field set so the name, phone and photo properties need
				/// no null checks on the user.
				/// </summary>
				private XSafeZoneUserFormFields UserFields => _asset.User?.Fields ?? XSafeZoneUserFormFields.Empty;

				#endregion

				#region Facade Properties

				public Double? Bearing => _asset.Location?.Bearing;

				public GeoCoordinates2D Coordinates2D
				{
						get
						{
								var xLocation = _asset.Location;

								return xLocation?.Latitude == null ||
								       xLocation?.Longitude == null
										? null
										: new GeoCoordinates2D( xLocation.Latitude.Value, xLocation.Longitude.Value );
						}
				}

				/// <summary>
				/// Gives an empty sequence when there is no user or form, never null.
				/// </summary>
				public IEnumerable<XDataField> DataFields => _asset.User?.DataForm?.Fields ?? Enumerable.Empty<XDataField>();

				/// <summary>
				/// Prefers the display name, then the given/family name, then an empty string.
				/// </summary>
				public String FullName => UserFields.DisplayName ??
				                          UserFields.GivenFamilyName ??
				                          String.Empty;

				public TimeSpan StaleTime => SafeZoneAsset.GetStaleIn( _asset );

				public XStringId GlobalId => _asset.GlobalId;

				public XStringId LocalId => _asset.LocalId;

				public Double? HorizontalAccuracy => _asset.Location?.HorizontalAccuracy;

				public XAccountId Id => _asset.Id;

				/// <summary>
				/// The comparison is strict, so with a 5 min threshold an age of exactly 5 min is
				/// not stale yet; an "offline" status is stale at any age.
				/// </summary>
				public Boolean IsStale => Age > StaleTime ||
				                          _asset.Status == "offline";

				public Double? Latitude => _asset.Location?.Latitude;

				public Int32? Level => _asset.Location?.Level;

				public GeoLocation Location
				{
						get
						{
								var xLocation = _asset.Location;

								if( xLocation?.Latitude == null ||
								    xLocation?.Longitude == null )
										return null;

								// The location timestamp falls back to the asset timestamp, then
								// to the current UTC time.
								return xLocation.ToLocation()
								                .Build( builder =>
								                {
										                builder.Timestamp = xLocation.Timestamp ??
										                                    _asset.Timestamp ??
										                                    Time.UtcNow;
								                } );
						}
				}

				public Double? Longitude => _asset.Location?.Longitude;

				public String PhoneNumber => UserFields.PhoneNumbersRaw.FirstOrDefault() ??
				                             String.Empty;

				public Uri PhotoUrl => UserFields.PhotoUrl;

				public XServerId SafeZoneId => _asset.SafeZoneId;

				/// <summary>
				/// A stale asset reports "unknown" unless its raw status is "duress", which is
				/// reported even when stale; for example, an offline asset reports "unknown".
				/// Otherwise the raw status is used, or an empty string when it is null.
				/// </summary>
				public String Status => ( IsStale &&
				                          _asset.Status != "duress" )
						? "unknown"
						: _asset.Status ??
						  String.Empty;

				public String StatusSubtitle => String.Empty;

				public String Type => _asset.Type;

				/// <summary>
				/// Identifies the item by its local id.
				/// </summary>
				String ILiveItem.Id => (string) LocalId;

				String ILiveItem.Title => FullName;

				String ILiveItem.Subtitle => Level == null
						? null
						: $"Level {Level}";

				/// <summary>
				/// Assets carry no group data, so this is always null.
				/// </summary>
				public UserGroupsAndSupervisorsResult UserGroups => null;

				/// <summary>
				/// Arms are tried in order, so the duress check comes before the stale check. A
				/// stale "bus" gives `BusAssetAnnotationStale.png`. Any other type, including null,
				/// uses the security-officer annotations.
				/// </summary>
				String ILiveItem.Icon => _asset.Type switch
				{
						"security-officer" when Status == "duress" && IsStale => "SecurityOfficerAssetDuressAnnotationStale.png",
						"security-officer" when Status == "duress" => "SecurityOfficerAssetDuressAnnotation.png",
						"vehicle" when IsStale => "VehicleAssetAnnotationStale.png",
						"vehicle" => "VehicleAssetAnnotation.png",
						"bus" when IsStale => "BusAssetAnnotationStale.png",
						"bus" => "BusAssetAnnotation.png",
						_ when IsStale => "SecurityOfficerAssetAnnotationStale.png",
						_ => "SecurityOfficerAssetAnnotation.png"
				};

				String ILiveItem.Version => _asset.Version;

				#endregion
		}
}
