using System.Collections.Generic;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.UserRegistration.Protocol;

namespace SolteLio.Messaging.Modules.UserRegistration.Service {
    /// <summary>
    /// Extension methods on <see cref="XBuilder{TValue}"/> for specialized stanzas within this module.
    /// </summary>
    public static class XBuilderExtensions {
        /// <summary>
        /// Build a user's domain registration (aliases) request.
        /// </summary>
        /// <param name="builder">The extended <see cref="XBuilder{TValue}"/>.</param>
        /// <param name="userId">The user id whose registration to query.</param>
        /// <param name="rsmSet">The optional result set management state (paging).</param>
        public static XRegistrationAliases GetDomain(this XBuilder<XRegistrationAliases> builder, XAccountId userId, XRsmSet rsmSet) {
            // Sets UserId and leaves Aliases unset, so the request covers all of the user's
            // aliases. A null rsmSet leaves out the paging state.
            return new XRegistrationAliases {
                UserId = userId,
                RsmSet = rsmSet
            };
        }

        /// <summary>
        /// Build a user's domain registration (aliases) request.
        /// </summary>
        /// <param name="builder">The extended <see cref="XBuilder{TValue}"/>.</param>
        /// <param name="aliases">The aliases to query; duplicates are ignored.</param>
        /// <param name="rsmSet">The optional result set management state (paging).</param>
        public static XRegistrationAliases GetDomain(this XBuilder<XRegistrationAliases> builder, IEnumerable<XRegistrationAlias> aliases, XRsmSet rsmSet) {
            // No UserId is set here, so the request is identified only by the alias set and the
            // optional paging state.
            return new XRegistrationAliases {
                Aliases = aliases,
                RsmSet = rsmSet
            };
        }

        /// <summary>
        /// Build an the domain for an alias.
        /// </summary>
        /// <param name="builder">The extended <see cref="XBuilder{TValue}"/>.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="type">The alias type.</param>
        public static XRegistrationAlias GetDomain(this XBuilder<XRegistrationAlias> builder, string alias, string type) {
            // Builds one alias entry, used as a filter element inside an aliases request.
            return new XRegistrationAlias {
                Alias = alias,
                Type = type
            };
        }
    }
}
