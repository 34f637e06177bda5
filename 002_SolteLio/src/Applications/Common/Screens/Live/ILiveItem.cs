/*
 * Read-only view of one live item, made up only of getters. It covers identity, title and subtitle
 * lines, status, location, age, an optional level, icon, photo, phone number, data-form fields and
 * user groups.
 */
using System.Collections.Generic;
using SolteLio.Applications.Services;
using SolteLio.Geography;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Threading.Tasks;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SolteLio.Applications.Common.Screens.Live {

    [CancelAsync]
    public interface ILiveItem
    {
        TimeSpan Age { get; }

        GeoCoordinates2D Coordinates2D { get; }

        /// <summary>
        /// Nullable, so an item may carry no level at all.
        /// </summary>
        int? Level { get; }

        /// <summary>
        /// Typed as IEnumerable, so each enumeration may produce the sequence again. Callers that
        /// need it more than once may want to materialise it first.
        /// </summary>
        IEnumerable<XDataField> DataFields { get; }

        string Icon { get; }

        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", Justification = "Generated code")]
        string Id { get; }

        string PhoneNumber { get; }

        /// <summary>
        /// PhotoUrl is typed as Uri, while Id stays a string.
        /// </summary>
        Uri PhotoUrl { get; }

        string Status { get; }

        string StatusSubtitle { get; }

        string Subtitle { get; }

        string Title { get; }

        UserGroupsAndSupervisorsResult UserGroups { get; }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Generated")]
        string Version { get; }
    }

}
