/*
 * String subject kinds for access control: group, role or user.
 */
namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
  public static class AccessControlSubjectTypes
  {
    public const string Group = "group";
    public const string Role = "role";
    public const string User = "user";
  }
}
