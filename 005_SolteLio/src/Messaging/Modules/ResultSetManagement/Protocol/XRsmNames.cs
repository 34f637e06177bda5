#region Using Directives

using System.Xml.Linq;

#endregion

namespace SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

/// <summary>
/// All the XNamespace::xml namespaces for XRsmFragment definitions
/// </summary>
public static class XRsmNames
{
    /// <summary>
    /// The XEP-0059 result set management namespace; peers match elements by this exact string.
    /// </summary>
    public static readonly XNamespace Namespace = "http://jabber.org/protocol/rsm";
}
