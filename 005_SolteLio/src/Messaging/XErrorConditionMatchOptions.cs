/*
 * Flags for error condition matching; the default value, None, enables no options.
 */
using System;

namespace SolteLio.Messaging
{
  [Flags]
  public enum XErrorConditionMatchOptions
  {
    None = 0,
    AllowPartialMatch = 1,
  }
}
