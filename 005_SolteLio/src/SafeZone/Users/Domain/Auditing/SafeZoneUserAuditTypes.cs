/*
 * Audit type strings for SafeZone user events. They cover account lifecycle and changes, groups
 * and their members, templates, forms, imports and invites, protection, purge and restore,
 * retention, and roles. Every value starts with safezone-user-, followed by the constant's words
 * in lowercase and hyphen-separated, with one exception noted below.
 */
namespace SolteLio.SafeZone.Users.Domain.Auditing;

public static class SafeZoneUserAuditTypes
{
    public const string Created = "safezone-user-created";
    /// <summary>
    /// SignedUp maps to "signedup" with no hyphen between the words, so a match on "signed-up" will
    /// not find it.
    /// </summary>
    public const string SignedUp = "safezone-user-signedup";
    public const string Deleted = "safezone-user-deleted";
    public const string Disabled = "safezone-user-disabled";
    public const string Enabled = "safezone-user-enabled";
    public const string PasswordReset = "safezone-user-password-reset";
    public const string ChangeEmail = "safezone-user-change-email";
    public const string SamlAssociated = "safezone-user-saml-associated";
    public const string SamlDissociated = "safezone-user-saml-dissociated";
    public const string GroupCreated = "safezone-user-group-created";
    public const string GroupDeleted = "safezone-user-group-deleted";
    public const string GroupUpdated = "safezone-user-group-updated";
    public const string GroupUserAdded = "safezone-user-group-user-added";
    public const string GroupUserRemoved = "safezone-user-group-user-removed";
    public const string TemplateCreated = "safezone-user-template-created";
    public const string TemplateDeleted = "safezone-user-template-deleted";
    public const string TemplateUpdated = "safezone-user-template-updated";
    public const string TemplateApplied = "safezone-user-template-applied";
    public const string FormCreated = "safezone-user-form-created";
    public const string FormDeleted = "safezone-user-form-deleted";
    public const string FormUpdated = "safezone-user-form-updated";
    public const string Imported = "safezone-user-imported";
    public const string Invited = "safezone-user-invited";
    public const string Protected = "safezone-user-protected";
    public const string Purged = "safezone-user-purged";
    public const string Restored = "safezone-user-restored";
    /// <summary>
    /// RetentionPurged and RetentionPendingPurged differ only by the pending- segment. A prefix
    /// match on safezone-user-retention- covers both.
    /// </summary>
    public const string RetentionPurged = "safezone-user-retention-purged";
    public const string RetentionPendingPurged = "safezone-user-retention-pending-purged";
    public const string RoleGranted = "safezone-user-role-granted";
    public const string RoleRevoked = "safezone-user-role-revoked";
    public const string Unprotected = "safezone-user-unprotected";
    public const string Updated = "safezone-user-updated";
}
