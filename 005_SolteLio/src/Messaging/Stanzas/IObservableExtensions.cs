/*
 * Filters a stream of stanzas down to messages or queries, and validates that a parameter or
 * property holds a message. Each filter tests the stanza's kind flag, then converts it with the
 * explicit operator on XMessage or XQuery, which works through the stanza's underlying element.
 * The fragment variants go one step further. They drop messages that have no element with the
 * fragment's name, and emit the first such element as the typed fragment. The attribute reports a
 * failure by returning an exception and success by returning null.
 */
using System;
using System.Diagnostics;
using System.Reactive.Linq;

using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio.Messaging.Stanzas
{
  public static class IObservableExtensions
  {
    public static IObservable<XMessage> OnMessage(
      [NotNull] this IObservable<XStanza> observable)
      => observable.Where(stanza => stanza.IsMessage)
        .Select(x => (XMessage)x);

    /// <summary>
    /// Yields one fragment per matching message; if a message carries several elements with the
    /// fragment's name, only the first is emitted.
    /// </summary>
    public static IObservable<TFragment> OnMessage<TFragment>(
      [NotNull] this IObservable<XStanza> observable)
      where TFragment : XFragment<TFragment>, new()
      => observable.Where(stanza => stanza.IsMessage)
        .Select(x => (XMessage)x)
        .Where(x => x.HasFragment<TFragment>())
        .Select(x => x.GetFragment<TFragment>());

    /// <summary>
    /// A stanza without a From is not treated as coming from the server and is skipped by the
    /// filter.
    /// </summary>
    public static IObservable<XMessage> OnServerMessage(
      [NotNull] this IObservable<XStanza> observable)
      => observable.Where(stanza => stanza.From?.IsServer == true && stanza.IsMessage)
        .Select(x => (XMessage)x);

    /// <summary>
    /// Works like the generic OnMessage, but only messages whose sender is a server get past the
    /// first filter.
    /// </summary>
    public static IObservable<TFragment> OnServerMessage<TFragment>(
      [NotNull] this IObservable<XStanza> observable)
      where TFragment : XFragment<TFragment>, new()
      => observable.Where(stanza => stanza.From?.IsServer == true && stanza.IsMessage)
        .Select(x => (XMessage)x)
        .Where(x => x.HasFragment<TFragment>())
        .Select(x => x.GetFragment<TFragment>());

    public static IObservable<XQuery> OnQuery(
      [NotNull] this IObservable<XStanza> observable)
      => observable.Where(stanza => stanza.IsQuery)
        .Select(x => (XQuery)x);
  }

  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
  [CLSCompliant(false)]
  [DebuggerStepThrough]
  public sealed class XMessageAttribute : ArgumentValidatorAttribute,
    ILocationValidationAspect<XStanza>,
    ILocationValidationAspect<System.Xml.Linq.XElement>
  {
    protected override string GetErrorMessageCore()
      => "{0} must be a Message.";

    public Exception ValidateValue(
      [ValidatedNotNull] System.Xml.Linq.XElement value,
      string locationName,
      LocationKind locationKind,
      LocationValidationContext context)
    {
      if (value == null)
        return CreateArgumentNullException(locationName, locationKind);

      // The raw element is viewed as a stanza through its explicit conversion, so the same
      // IsMessage check applies to XElement values.
      if (!((XStanza)value).IsMessage)
        return CreateArgumentException(value, locationName, locationKind);

      return null;
    }

    public Exception ValidateValue(
      [ValidatedNotNull] XStanza value,
      string locationName,
      LocationKind locationKind,
      LocationValidationContext context)
    {
      if (value == null)
        return CreateArgumentNullException(locationName, locationKind);

      if (!value.IsMessage)
        return CreateArgumentException(value, locationName, locationKind);

      return null;
    }
  }
}
