#region Using Directives

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using SolteLio.Net;

#endregion

namespace SolteLio.Messaging.Modules.Saml.Protocol;

/// <summary>
/// A registry of <see cref="XSamlIdentityProvider"/> instances
/// </summary>
/// <remarks>
/// Must only contain a single namespace name for consistantiy
/// in XPath expressions
/// </remarks>
public class XSamlIdentityProviders : XFragment<XSamlIdentityProviders>, IEnumerable<XSamlIdentityProvider>
{
    #region Constants

    /// <summary>
    /// The element name for the registry; providers are its children.
    /// </summary>
    public static readonly  XName XName              = XSamlNames.Namespace.GetName("idps");
    private static readonly XName DomainNameName     = "domain";
    private static readonly XName ServiceIdName      = "service";
    #endregion

    #region Cast Operators

    /// <summary>
    /// Casting wraps an existing element rather than copying it, so changes to the fragment affect
    /// that element.
    /// </summary>
    public static explicit operator XSamlIdentityProviders(XElement value)
    {
        return Cast(value);
    }

    #endregion
    #region Instance Properties

    /// <summary>
    /// The domain name to service the xml fragment
    /// </summary>
    public DomainName DomainName
    {
        get => Get<DomainName>(DomainNameName);
        set => Set(DomainNameName, value);
    }

    /// <summary>
    /// The identity providers held by the xml fragment
    /// </summary>
    public IEnumerable<XSamlIdentityProvider> Providers
    {
        // Read in document order, which is also the order of enumeration.
        get => GetAll<XSamlIdentityProvider>();
        // Replaces all provider children with the given sequence.
        set => Set(value);
    }

    public XServerId ServiceId
    {
        get => Get<XServerId>(ServiceIdName);
        set => Set(ServiceIdName, value);
    }

    #endregion

    #region  Interface System.Collections.IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    #endregion
    #region  Interface System.Collections.Generic.IEnumerable<XSamlIdentityProvider> Members

    public IEnumerator<XSamlIdentityProvider> GetEnumerator()
    {
        return Providers.GetEnumerator();
    }

    #endregion

    #region  Methods

    /// <summary>
    /// Appends a provider at the end of the registry, keeping the order of insertion.
    /// </summary>
    public void Add(XSamlIdentityProvider value)
    {
        // Null values are ignored instead of throwing.
        if (value == null) return;

        var last = Providers.LastOrDefault();

        // Inserting after the last provider keeps new items in document order; with no providers
        // yet, the setter creates the first child.
        if (last != null) last.Element.AddAfterSelf((XElement)value);
        else Providers = new[] { value };
    }

    #endregion
}
