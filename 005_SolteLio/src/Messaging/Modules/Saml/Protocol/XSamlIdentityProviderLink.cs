#region Using Directives

using System.Xml.Linq;

using SolteLio.Annotations;

using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;

#endregion

namespace SolteLio.Messaging.Modules.Saml.Protocol;

/// <summary>
/// Server to server xml fragment for linking an identity provider
/// to a different client or domain
/// </summary>
/// <remarks>
/// Modeled after XEP-0004 Data Forms to give ability to pass around
/// arbitrary extra data for linking an identity provider
/// </remarks>
public class XSamlIdentityProviderLink : XFragment<XSamlIdentityProviderLink>
{
    #region Constants

    /// <summary>
    /// Name used for this fragment outside the XML form; XName below is its element name.
    /// </summary>
    public const string JName = "saml_idp_link";
    public static readonly XName XName = XSamlNames.Namespace.GetName("idp-link");

    #endregion

    #region Static Fields

    /// <summary>
    /// Read by reflection, hence UsedImplicitly; lists the order of child elements, with the data
    /// form as the only ordered child.
    /// </summary>
    [UsedImplicitly]
    private static readonly XName[] ElementOrder = { XDataForm.XName };

    /// <summary>
    /// Plain names with no namespace, so these are matched as unqualified attributes or elements,
    /// not in the SAML namespace.
    /// </summary>
    private static readonly XName SourceIdName = "source";
    private static readonly XName TargetIdName = "target";
    private static readonly XName IdName       = "id";

    /// <summary>
    /// Namespace-qualified, unlike the id names above; only its presence matters, not its content.
    /// </summary>
    private static readonly XName RemoveName = XSamlNames.Namespace.GetName("remove");

    #endregion

    #region Cast Operators

    public static explicit operator XSamlIdentityProviderLink(XElement value)
    {
        return Cast(value);
    }

    #endregion

    #region Articles

    /// <summary>
    /// The id of the service or client to link the <see cref="XSamlIdentityProvider"/>
    /// to like jabber:iq:rpc etc.
    /// </summary>
    public XServerId SourceId
    {
        get => Get<XServerId>(SourceIdName);
        set => Set(SourceIdName, value);
    }

    /// <summary>
    /// The id of the client or server to process the linked <see cref="XSamlIdentityProvider"/>
    /// </summary>
    public XServerId TargetId
    {
        get => Get<XServerId>(TargetIdName);
        set => Set(TargetIdName, value);
    }

    /// <summary>
    /// The id of the identity provider to link to the source
    /// </summary>
    public string Id
    {
        get => Get<string>(IdName);
        set => Set(IdName, value);
    }

    /// <summary>
    /// This attribute exists to identify if the element should be
    /// considered for removal or not
    /// </summary>
    public bool Remove
    {
        // True when the remove marker is present; setting false removes the marker.
        get => GetExists(RemoveName);
        set => SetExists(RemoveName, value);
    }

    #endregion

    #region  Methods

    /// <summary>
    /// A link needs a source, a target and a provider id; any of them missing fails validation.
    /// </summary>
    public override void ArgumentValidate(string context)
    {
        Argument.IsNotNull(nameof(SourceId), SourceId);
        Argument.IsNotNull(nameof(TargetId), TargetId);
        Argument.IsNotNull(nameof(Id),       Id);
    }

    #endregion
}
