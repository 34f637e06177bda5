/*
 * Derives the SAML domain-administrator role account id from a service id plus one fixed account
 * name.
 */
#region Using Directives

using PostSharp.Patterns.Contracts;

#endregion

namespace SolteLio.Messaging.Modules.Saml.Domain;

public static class SamlAccessControl
{
    #region Constants

    /// <summary>
    /// Every role id built below uses this name, so changing it changes them all.
    /// </summary>
    public const string DomainAdministratorRoleAccount = "saml-domain-administrator";

    #endregion
    #region Methods

    public static XAccountId CreateDomainAdministratorRoleId([NotNull] XServerId serviceId)
    {
        return serviceId.ToAccount(DomainAdministratorRoleAccount);
    }

    #endregion
}
