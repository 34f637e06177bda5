using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.ComponentModel.Serialization;
using SolteLio.SafeZone.Annotations.Service.Entities;
using SolteLio.SafeZone.OmniGuard.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// The settings for <see cref="AnnotationDetailsService"/>.
    /// </summary>
    public class AnnotationDetailsServiceSettings : Settings
    {
        /// <summary>
        /// Creates a new <see cref="AnnotationDetailsServiceSettings"/>.
        /// </summary>
        /// <param name="userClientService">The client service to get the safezone user client from.</param>
        [Preserve]
        public AnnotationDetailsServiceSettings([NotNull] IUserClientService userClientService)
        {
            this.UserClientService = userClientService;
        }

        /// <summary>
        /// The client service to get the safezone user client from.
        /// </summary>
        public IUserClientService UserClientService { get; }
    }

    /// <summary>
    /// A service to display details about an annotation.
    /// </summary>
    public class AnnotationDetailsService : Service, IAnnotationDetailsService
    {
        /// <summary>
        /// Held so the user client is read from the client service at call time rather than
        /// captured at construction.
        /// </summary>
        private readonly AnnotationDetailsServiceSettings _settings;

        private IEnumerable<XDataField> _dataFields;
        private UserGroupsAndSupervisorsResult _userGroups;

        [Preserve]
        public AnnotationDetailsService([NotNull] AnnotationDetailsServiceSettings settings)
        {
            _settings   = settings;
            // Starts empty so readers of DataFields never see null before a value is set.
            _dataFields = Enumerable.Empty<XDataField>();
        }

        /// <summary>
        /// The Dataform Fields for the annotation.
        /// </summary>
        public IEnumerable<XDataField> DataFields
        {
            get => Get(ref _dataFields);
            set => Set(ref _dataFields, value, nameof(DataFields));
        }

        /// <summary>
        /// The name of user groups and supervisors.
        /// </summary>
        public UserGroupsAndSupervisorsResult UserGroups
        {
            get => Get(ref _userGroups);
            set => Set(ref _userGroups, value, nameof(UserGroups));
        }

        /// <summary>
        /// Gets the user groups and supervisors for the given safezone and user.
        /// </summary>
        /// <param name="safeZoneId">The id of the safezone we want to retrieve data from.</param>
        /// <param name="userId">The id of the user for which we want to retrieve the groups and supervisors for.</param>
        /// <param name="asyncOptions">The options associated with the async call.</param>
        /// <returns>A <see cref="Task"/> that represents the operation.</returns>
        /// <exception cref="ArgumentNullException"> Throws if one of the parameters is null.</exception>
        public async Task<UserGroupsAndSupervisorsResult> RetrieveUserGroupsAndSupervisorsAsync([NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotNull, CancelAsync] AsyncOptions asyncOptions)
        {
            try
            {
                // A stanza error from the server yields null rather than an exception; other
                // exceptions still propagate.
                var userGroups = await _settings.UserClientService.UserClient.RetrieveUserGroupsAndSupervisorsAsync(safeZoneId, userId, asyncOptions)
                                                .ConfigureAwait(false);

                // The whole pipeline stays deferred, so mapping, filtering and sorting by
                // DisplayName run only when the result is enumerated.
                var result = userGroups.Select(zoneUserGroupWithSupervisors =>
                {
                    // Entries without a user group are mapped to null here and dropped by the
                    // Where below.
                    if (zoneUserGroupWithSupervisors.UserGroup == null) return null;

                    var r = new UserGroupResult(zoneUserGroupWithSupervisors.UserGroup);
                    // Lazy projection: supervisors are wrapped each time this sequence is
                    // enumerated, not once.
                    r.Supervisors = zoneUserGroupWithSupervisors.Supervisors.Select(x => new UserGroupResult.Supervisor(x));

                    return r;
                }).Where(x => x != null)
                  .OrderBy(x => x.DisplayName);

                // If either id is null the call returns null instead of a result.
                return safeZoneId != null && userId != null
                           ? new UserGroupsAndSupervisorsResult(result, safeZoneId, userId)
                           : null;
            }
            catch (XStanzaErrorException)
            {
                return null;
            }
        }
    }
}
