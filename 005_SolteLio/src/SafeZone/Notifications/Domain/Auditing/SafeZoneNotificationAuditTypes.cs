/*
 * Audit type strings for SafeZone notification retention purges, sends, and template and template
 * category create, update and delete events. Every value starts with safezone-notify-, which keeps
 * RetentionPurged distinct from same-named constants in the chat, tip and user audit classes.
 */
namespace SolteLio.SafeZone.Notifications.Domain.Auditing;

public static class SafeZoneNotificationAuditTypes
{
    public const string RetentionPurged = "safezone-notify-retention-purged";
    public const string Sent = "safezone-notify-sent";

    public const string TemplateCreated = "safezone-notify-template-created";
    public const string TemplateUpdated = "safezone-notify-template-updated";
    public const string TemplateDeleted = "safezone-notify-template-deleted";
    public const string TemplateCategoryCreated = "safezone-notify-template-category-created";
    public const string TemplateCategoryUpdated = "safezone-notify-template-category-updated";
    public const string TemplateCategoryDeleted = "safezone-notify-template-category-deleted";
}
