/*
 * Wraps one alert record as an observable item for the live screens. Each facade property is
 * computed from the current `_alert` every time it is read, so replacing the record through
 * `Alert` refreshes all of them with one blanket change notice. A local pending state can override
 * the record's state until it is cleared, and `SetPendingState`/`ClearPendingState` notify only
 * `State` and `HasPendingState`. Display text falls back through entity, raiser and acknowledger
 * fields and mostly ends in an empty string rather than null. The `ILiveItem` members map these
 * values to a title, a level subtitle, an icon chosen by alert type and a version.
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
using SolteLio.Collections;
using SolteLio.Collections.Generic;
using SolteLio.Geography;
using SolteLio.Logging;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Domain;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Security.Cryptography;
using SolteLio.Threading.Tasks;
using PostSharp;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Threading;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;

namespace SolteLio.Applications.Common.Screens.Live
{
		[CancelAsync]
		public partial class LiveSafeZoneAlert : ObservablePropertyObject, ILiveItem
		{
				/// <summary>
				/// Volatile, so a record swapped in by the setter is seen by readers on other
				/// threads without locking; every property re-reads this field.
				/// </summary>
				private volatile XSafeZoneAlert _alert;
				private volatile UserGroupsAndSupervisorsResult _userGroups;
				/// <summary>
				/// Null means no override. `HasPendingState` also treats an empty string as no
				/// override, but `State` only skips null, so an empty pending value still makes
				/// `State` empty.
				/// </summary>
				private String _pendingState;

				#region Constructors


				public LiveSafeZoneAlert( [NotNull] XSafeZoneAlert alert )
				{
						_alert = alert.AsSealed();
				}

				#endregion


				#region Underlying Properties

				/// <summary>
				/// Falls back to the empty field set so `StatusSubtitle` can read `GivenFamilyName`
				/// without a null check.
				/// </summary>
				private XSafeZoneUserFormFields AcknowledgerFields => _alert.Acknowledger?.Fields ?? XSafeZoneUserFormFields.Empty;

				public DateTimeOffset? AcknowledgedTimestamp => _alert.AcknowledgedTimestamp;

				/// <summary>
				/// Time elapsed since the alert's timestamp, clamped at zero; for example, a
				/// timestamp 5 s in the future gives Max(0, -5 s) = 0, and a missing timestamp also
				/// gives zero.
				/// </summary>
				public TimeSpan Age => _alert.Timestamp == null
						? TimeSpan.Zero
						: Compare.Max( TimeSpan.Zero, Time.UtcNow - _alert.Timestamp.Value );

				[NotNull] public XSafeZoneAlert Alert
				{
						get => _alert;
						set
						{
								_alert = value.AsSealed();

								// Every facade property derives from `_alert`, so all are
								// announced at once; `_pendingState` is left untouched and still
								// overrides the new record's state.
								OnPropertiesChanged();
						}
				}

				private XSafeZoneAlertEntityFormFields EntityFields => _alert.Entity?.Fields ?? XSafeZoneAlertEntityFormFields.Empty;

				private XSafeZoneAlertRaiserFormFields RaiserFields => _alert.Raiser?.Fields ?? XSafeZoneAlertRaiserFormFields.Empty;

				/// <summary>
				/// Takes the entity's fields whenever they are non-null, so the raiser's fields are
				/// used only when the entity has none.
				/// </summary>
				private XSafeZoneUserFormFields UserFields => _alert.Entity?.Fields ?? _alert.Raiser?.Fields ?? XSafeZoneUserFormFields.Empty;

				#endregion

				#region Facade Properties

				/// <summary>
				/// Tries, in order, the explicit alert title, the entity display name, the user
				/// display name (entity first, then raiser), the entity given/family name and the
				/// raiser given/family name, ending with an empty string.
				/// </summary>
				public String AlertTitle => EntityFields.AlertTitle ??
				                            EntityFields.DisplayName ??
				                            UserFields.DisplayName ??
				                            EntityFields.GivenFamilyName ??
				                            RaiserFields.GivenFamilyName ??
				                            String.Empty;

				public GeoCoordinates2D Coordinates2D
				{
						get
						{
								var xLocation = _alert.Location;

								// A location with only one of latitude or longitude is treated as
								// absent and yields null.
								return xLocation?.Latitude == null ||
								       xLocation?.Longitude == null
										? null
										: new GeoCoordinates2D( xLocation.Latitude.Value, xLocation.Longitude.Value );
						}
				}

				/// <summary>
				/// An entity form with null `Fields` falls through to the raiser form, and then to
				/// an empty sequence, so callers never get null.
				/// </summary>
				public IEnumerable<XDataField> DataFields => EntityForm?.Fields ?? RaiserForm?.Fields ?? Enumerable.Empty<XDataField>();

				private XDataForm EntityForm => _alert.Entity?.DataForm;

				public XStringId GlobalId => _alert.GlobalId;

				public Boolean HasPendingState => !String.IsNullOrEmpty( _pendingState );

				public Double? HorizontalAccuracy => _alert.Location?.HorizontalAccuracy;

				public XStringId Id => _alert.Id;

				public Boolean IsEscalated => _alert.IsEscalated;

				public Double? Latitude => _alert.Location?.Latitude;

				public Int32? Level => _alert.Location?.Level;

				public XStringId LocalId => _alert.LocalId;

				public GeoLocation Location
				{
						get
						{
								var xLocation = _alert.Location;

								if( xLocation?.Latitude == null ||
								    xLocation?.Longitude == null )
										return null;

								return xLocation.ToLocation()
								                .Build( builder =>
								                {
										                // The built location always carries a timestamp: the
										                // location's own, else the alert's, else the current
										                // UTC time.
										                builder.Timestamp = xLocation.Timestamp ??
										                                    _alert.Timestamp ??
										                                    Time.UtcNow;
								                } );
						}
				}

				public Double? Longitude => _alert.Location?.Longitude;

				public String Mechanism => _alert.Mechanism;

				/// <summary>
				/// Entity numbers come before raiser numbers in the concatenation; for example,
				/// entity [] and raiser ["x"] gives "x", and no numbers at all gives an empty
				/// string.
				/// </summary>
				public String PhoneNumber => EntityFields.PhoneNumbersRaw.Concat( RaiserFields.PhoneNumbersRaw ).FirstOrDefault() ??
				                             String.Empty;

				/// <summary>
				/// Unlike the text properties, this has no empty fallback and can return null.
				/// </summary>
				public Uri PhotoUrl => EntityFields?.PhotoUrl ??
				                       RaiserFields?.PhotoUrl;

				private XDataForm RaiserForm => _alert.Raiser?.DataForm;

				public XAccountId RaiserId => _alert.RaiserId;

				public DateTimeOffset? RaisedTimestamp => _alert.RaisedTimestamp;

				public XServerId SafeZoneId => _alert.SafeZoneId;

				/// <summary>
				/// A pending local state wins over the state carried by the record.
				/// </summary>
				public String State => _pendingState ??
				                       _alert.State ??
				                       String.Empty;

				public String Type => _alert.Type ??
				                      String.Empty;

				/// <summary>
				/// Identifies the item by its global id, cast to string.
				/// </summary>
				String ILiveItem.Id => (string) GlobalId;

				String ILiveItem.Status => State;

				public UserGroupsAndSupervisorsResult UserGroups
				{
						get => _userGroups;
						set
						{
								_userGroups = value;

								OnPropertyChanged();
						}
				}

				#endregion

				#region ILiveItem Implementation

				/// <summary>
				/// Reads the effective `State`, so a pending "acknowledged" also shows the
				/// acknowledger name from the record, which is empty when there is no acknowledger.
				/// </summary>
				public String StatusSubtitle => State == "acknowledged"
						? ( AcknowledgerFields.GivenFamilyName ?? "" )
						: "";


				String ILiveItem.Title => AlertTitle;

				/// <summary>
				/// Null when the location has no level; level 3 gives "Level 3".
				/// </summary>
				String ILiveItem.Subtitle => Level == null
						? null
						: $"Level {Level}";

				String ILiveItem.Version => Alert.Version;

				/// <summary>
				/// Switches on the raw type, so a null or unlisted type falls to the duress
				/// annotation.
				/// </summary>
				String ILiveItem.Icon => _alert.Type switch
				{
						"ambulance" => "AmbulanceAlertAnnotation.png",
						"checkin" => "EscalatedCheckInAlertAnnotation.png",
						"firstaid" => "FirstAidAlertAnnotation.png",
						"help" => "HelpAlertAnnotation.png",
						"police" => "PoliceAlertAnnotation.png",
						"responder-duress" => "SecurityOfficerDuressAlertAnnotation.png",
						"incident" => "IncidentAnnotation.png",
						_ => "DuressAlertAnnotation.png"
				};

				#endregion

				public void ClearPendingState()
				{
						// Dropping the override makes `State` read from `_alert` again.
						_pendingState = null;

						OnPropertyChanged( nameof( State ) );
						OnPropertyChanged( nameof( HasPendingState ) );
				}

				public void SetPendingState( String value )
				{
						// The override persists across later `Alert` replacements until
						// `ClearPendingState` is called.
						_pendingState = value;

						OnPropertyChanged( nameof( State ) );
						OnPropertyChanged( nameof( HasPendingState ) );
				}

		}
}
