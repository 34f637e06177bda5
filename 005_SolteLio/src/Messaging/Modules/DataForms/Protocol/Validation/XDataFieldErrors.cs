/*
 * String error codes for a data form field: invalid, missing or extra.
 */
namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
  public static class XDataFieldErrors
  {
    public const string Invalid = "invalid";
    public const string Missing = "missing";
    public const string Extra = "extra";
  }
}
