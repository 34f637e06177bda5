/*
 * Wraps one check-in record as an observable live item whose properties are computed from the
 * current `_checkIn` on each read. Replacing the record through `CheckIn` raises one blanket
 * change notice, while `UserGroups` notifies only itself. Staleness compares age against the
 * threshold from `SafeZoneCheckIn.GetStaleIn`, and it turns the status into "unknown" unless the
 * check-in is "escalated". The icon is chosen from three flags: whether `EscalatedTimestamp` is
 * set, whether `EscalateTimestamp` is set, and whether the check-in is stale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SolteLio.Applications.Contracts.ScreenModels;
using SolteLio.Applications.Domain.Reporting;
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
using SolteLio.SafeZone.CheckIns.Domain;
using SolteLio.SafeZone.CheckIns.Protocol;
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
		public partial class LiveSafeZoneCheckIn : ObservablePropertyObject, ILiveItem
		{
				private volatile XSafeZoneCheckIn _checkIn;
				private UserGroupsAndSupervisorsResult _userGroups;

				#region Constructors


				public LiveSafeZoneCheckIn( [NotNull] XSafeZoneCheckIn checkIn )
				{
						// The record is stored as given, without the `AsSealed` call used by the
						// sibling items.
						_checkIn = checkIn;
				}

				#endregion

				#region Underlying Properties

				/// <summary>
				/// Clamped at zero, so a future or missing timestamp gives zero.
				/// </summary>
				public TimeSpan Age => _checkIn.Timestamp == null
						? TimeSpan.Zero
						: Compare.Max( TimeSpan.Zero, Time.UtcNow - _checkIn.Timestamp.Value );

				[NotNull]
				public XSafeZoneCheckIn CheckIn
				{
						get => _checkIn;
						set
						{
								_checkIn = value;

								// All facade properties derive from `_checkIn`, so all are
								// announced together; `UserGroups` is kept.
								OnPropertiesChanged();
						}
				}

				/// <summary>
				/// There is no empty fallback here, so `FullName` needs `Fields` to be non-null or
				/// it throws `NullReferenceException`; `PhoneNumber` and `PhotoUrl` read `Fields`
				/// directly with the same requirement.
				/// </summary>
				private XSafeZoneUserFormFields UserFields => _checkIn.Fields;

				#endregion

				#region Facade Properties

				/// <summary>
				/// Tests `EscalateTimestamp`, a different field from `EscalatedTimestamp`, which
				/// the icon checks separately.
				/// </summary>
				public Boolean CanEscalate => _checkIn.EscalateTimestamp != null;

				public GeoCoordinates2D Coordinates2D
				{
						get
						{
								var xLocation = _checkIn.Location;

								return xLocation?.Latitude == null ||
								       xLocation?.Longitude == null
										? null
										: new GeoCoordinates2D( xLocation.Latitude.Value, xLocation.Longitude.Value );
						}
				}

				/// <summary>
				/// Gives an empty sequence when there is no form, never null.
				/// </summary>
				public IEnumerable<XDataField> DataFields => _checkIn.DataForm?.Fields ?? Enumerable.Empty<XDataField>();

				public String FullName => UserFields.DisplayName ??
				                          UserFields.GivenFamilyName ??
				                          String.Empty;

				public DateTimeOffset? EscalatedTimestamp => _checkIn.EscalatedTimestamp;

				public TimeSpan StaleTime => SafeZoneCheckIn.GetStaleIn( _checkIn );

				public XStringId GlobalId => _checkIn.GlobalId;

				public XStringId LocalId => _checkIn.LocalId;

				public Double? HorizontalAccuracy => _checkIn.Location?.HorizontalAccuracy;

				/// <summary>
				/// A strict comparison with no status rule, unlike assets; a 10 min threshold with
				/// an age of exactly 10 min is not stale.
				/// </summary>
				public Boolean IsStale => Age > StaleTime;

				public Double? Latitude => _checkIn.Location?.Latitude;

				public Int32? Level => _checkIn.Location?.Level;

				public GeoLocation Location
				{
						get
						{
								var xLocation = _checkIn.Location;

								if( xLocation?.Latitude == null ||
								    xLocation?.Longitude == null )
										return null;

								return xLocation.ToLocation()
								                .Build( builder =>
								                {
										                // The location timestamp falls back to the check-in
										                // timestamp, then to the current UTC time.
										                builder.Timestamp = xLocation.Timestamp ??
										                                    _checkIn.Timestamp ??
										                                    Time.UtcNow;
								                } );
						}
				}

				public Double? Longitude => _checkIn.Location?.Longitude;

				public String PhoneNumber => _checkIn.Fields.PhoneNumbersRaw.FirstOrDefault() ??
				                             String.Empty;

				public Uri PhotoUrl => _checkIn.Fields.PhotoUrl;

				public XServerId SafeZoneId => _checkIn.SafeZoneId;

				/// <summary>
				/// A stale check-in reports "unknown" unless its raw status is "escalated", which
				/// is always reported as is.
				/// </summary>
				public String Status => ( IsStale &&
				                          _checkIn.Status != "escalated" )
						? "unknown"
						: _checkIn.Status ??
						  String.Empty;

				public XAccountId UserId => _checkIn.UserId;

				/// <summary>
				/// Identifies the item by its local id.
				/// </summary>
				String ILiveItem.Id => (string) LocalId;

				String ILiveItem.Title => FullName;

				String ILiveItem.Subtitle => Level == null
						? null
						: $"Level {Level}";

				String ILiveItem.StatusSubtitle => String.Empty;

				public UserGroupsAndSupervisorsResult UserGroups
				{
						get => _userGroups;
						set
						{
								// Only `UserGroups` is notified, because no other property reads
								// this field.
								_userGroups = value;

								OnPropertyChanged();
						}
				}

				/// <summary>
				/// When escalated, only `CanEscalate` picks the icon and staleness is ignored.
				/// Otherwise all four combinations apply; for example, not escalated, with an
				/// escalate time and stale, gives `CheckInAnnotationStaleTimed.png`.
				/// </summary>
				String ILiveItem.Icon => _checkIn.EscalatedTimestamp == null
						? CanEscalate == false
								? IsStale == false
										? "CheckInAnnotation.png"
										: "CheckInAnnotationStale.png"
								: IsStale == false
										? "CheckInAnnotationTimed.png"
										: "CheckInAnnotationStaleTimed.png"
						: CanEscalate == false
								? "EscalatedCheckInAnnotation.png"
								: "EscalatedCheckInAnnotationTimed.png";

				String ILiveItem.Version => _checkIn.Version;

				#endregion
		}
}
