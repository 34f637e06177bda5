#region Using Directives

using System.Xml.Linq;

#endregion

namespace SolteLio.Messaging.Modules.Saml.Protocol;

/// <summary>
/// A repository of xml names for the urn:intrinsic:x:saml:2.0
/// namespace
/// </summary>
public static class XSamlNames
{
    #region Constants

    /// <summary>
    /// A single shared namespace keeps every SAML element name consistent for XPath queries.
    /// </summary>
    public static readonly XNamespace Namespace = "urn:intrinsic:x:saml:2.0";

    #endregion
}
