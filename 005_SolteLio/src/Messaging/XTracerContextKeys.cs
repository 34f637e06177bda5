/*
 * Key names for values in a tracing context: the stanza with its id and type, the query name and
 * type, and the session, requester and service ids.
 */
namespace SolteLio.Messaging
{
  public static class XTracerContextKeys
  {
    public const string QueryName = "QueryName";
    public const string QueryType = "QueryType";
    public const string RequesterId = "RequesterId";
    public const string ServiceId = "ServiceId";
    public const string SessionId = "SessionId";
    public const string Stanza = "Stanza";
    public const string StanzaId = "StanzaId";
    public const string StanzaType = "StanzaType";
  }
}
