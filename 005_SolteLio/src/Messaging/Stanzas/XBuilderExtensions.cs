/*
 * Shortcut factories, hung off XBuilder, that assemble outgoing message and iq stanzas. Each call
 * ignores the builder itself and creates a new stanza with a new XStringId. It copies the optional
 * addresses and places the given element as the single payload. GetRequest and SetRequest fix Type
 * to "get" or "set", while Request takes the type as an argument.
 */
using System;
using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
  public static class XBuilderExtensions
  {
    /// <summary>
    /// Type is left unset, so XMessage reads it back as "normal".
    /// </summary>
    public static XMessage ExtendedContent(
      this XBuilder<XMessage> builder,
      XElement content,
      XId to = null,
      XId from = null)
      => new XMessage
      {
        Id = new XStringId(),
        To = to,
        From = from,
        OtherElements = new[] { content }
      };

    public static XQuery GetRequest(
      this XBuilder<XQuery> builder,
      XElement request,
      XId to = null,
      XId from = null)
      => new XQuery
      {
        Id = new XStringId(),
        To = to,
        From = from,
        Type = "get",
        RequestOrResponse = request
      };

    public static XQuery Request(
      this XBuilder<XQuery> builder,
      string type,
      XElement request,
      XId to = null,
      XId from = null)
      => new XQuery
      {
        Id = new XStringId(),
        To = to,
        From = from,
        Type = type,
        RequestOrResponse = request
      };

    public static XQuery SetRequest(
      this XBuilder<XQuery> builder,
      XElement request,
      XId to = null,
      XId from = null)
      => new XQuery
      {
        Id = new XStringId(),
        To = to,
        From = from,
        Type = "set",
        RequestOrResponse = request
      };
  }
}
