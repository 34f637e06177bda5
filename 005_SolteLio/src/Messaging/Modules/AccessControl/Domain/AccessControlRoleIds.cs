/*
 * Names the four built-in role accounts and derives each role's account id from a server id by
 * calling ToAccount with the matching constant. For example, CreateUserRoleId(serviceId) gives
 * serviceId.ToAccount("user").
 */
using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.Messaging.Modules.AccessControl.Domain
{
    public static class AccessControlRoleIds
    {
        public const String AdministratorRoleAccount = "administrator";
        public const String DisabledUserRoleAccount = "disabled-user";
        public const String PendingUserRoleAccount = "pending-user";
        public const String UserRoleAccount = "user";

        public static XAccountId CreateAdministratorRoleId([NotNull] this XServerId serviceId)
        {
            return serviceId.ToAccount(AdministratorRoleAccount);
        }

        /// <summary>
        /// Unlike the administrator and user helpers, this method and CreatePendingUserRoleId are
        /// not extension methods, so they must be called on the class.
        /// </summary>
        public static XAccountId CreateDisabledUserRoleId([NotNull] XServerId serviceId)
        {
            return serviceId.ToAccount(DisabledUserRoleAccount);
        }

        public static XAccountId CreateUserRoleId([NotNull] this XServerId serviceId)
        {
            return serviceId.ToAccount(UserRoleAccount);
        }

        public static XAccountId CreatePendingUserRoleId([NotNull] XServerId serviceId)
        {
            return serviceId.ToAccount(PendingUserRoleAccount);
        }
    }
}
