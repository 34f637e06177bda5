/*
 * String tag names for audit records, plus the literal value none.
 */
namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
  public static class AuditTags
  {
    public const string AccountIdName = "account";
    public const string Namespace = "audit";
    public const string NoneValue = "none";
    public const string TypeName = "type";
  }
}
