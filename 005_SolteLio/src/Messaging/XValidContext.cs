/*
 * Context category strings, manager and storage, of the kind passed as the string context to
 * ArgumentValidate.
 */
namespace SolteLio.Messaging
{
  public static class XValidContext
  {
    public const string Manager = "manager";
    public const string Storage = "storage";
  }
}
