/*
 * Keys for extra data carried with a push notification. Most keys are their constant's name in
 * lower case. Geometry maps to geo_wkt, Level to geo_level, NodeId to node and ServiceId to
 * service.
 */
using System;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
  public static class XPushExtraNames
  {
    public const string Action = "action";
    public const string Geometry = "geo_wkt";
    public const string Id = "id";
    public const string Level = "geo_level";
    public const string Mode = "mode";
    public const string NodeId = "node";
    public const string ServiceId = "service";
    public const string Receipt = "receipt";
    public const string Task = "task";
    public const string Title = "title";
    public const string Type = "type";
    public const string Url = "url";
    public const string Stanza = "stanza";
  }
}
