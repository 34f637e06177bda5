#region Using Directives

using System;
using System.Xml.Linq;

using SolteLio.Annotations;

using SolteLio.Messaging.Stanzas.Errors;

#endregion

namespace SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

/// <summary>
/// Represents a set of pagination requests and responses for
/// XEP-0059: Result Set Management.
/// </summary>
/// <remarks>
/// From the XEP-0059:
/// 
///    Note: It is legal for a receiving entity to only return a <set/> element,
///      since it MUST return either the <first/> or <last/> element in order to
///      support paging forward or backward (respectively). Thus an entity MAY
///      choose to return only information about the count of elements (<count/>),
///      how many were skipped before the first returned item (<index/>), or all
///      three. The option to omit the <first/> or <last/> element is not allowed
///      in a standard XMPP client request, because a client MUST either specify
///      the Item ID of a previous result (in order to go forward through the
///      result set) or an Item ID of a subsequent result (in order to go
///      backwards through the result set) if it is paging through the result set.
/// </remarks>
public class XRsmSet : XFragment<XRsmSet>
{
    #region Constants

    /// <summary>
    /// All child names share the RSM namespace; unqualified names would not match elements sent by
    /// peers.
    /// </summary>
    private static readonly XName AfterName   = XRsmNames.Namespace.GetName("after");
    private static readonly XName BeforeName  = XRsmNames.Namespace.GetName("before"); // not currently supported
    private static readonly XName CountName   = XRsmNames.Namespace.GetName("count");
    private static readonly XName IndexName   = XRsmNames.Namespace.GetName("index");
    private static readonly XName LastName    = XRsmNames.Namespace.GetName("last");
    private static readonly XName MaxName     = XRsmNames.Namespace.GetName("max");

    /// <summary>
    /// Read by reflection, hence UsedImplicitly; gives the child element order when elements are
    /// written, so reordering this array changes the XML produced.
    /// </summary>
    [UsedImplicitly]
    private static readonly XName[] ElementOrder = { AfterName, BeforeName, CountName, XRsmFirst.XName, IndexName, LastName, MaxName };

    public static readonly XName XName = XRsmNames.Namespace.GetName("set");

    #endregion

    #region Cast Operators

    public static explicit operator XRsmSet(XElement value)
    {
        return Cast(value);
    }

    #endregion
    #region Instance Properties

    /// <summary>
    /// Request: An <i>Item Id</i> that calling entities provides to the receiving
    ///   entity to obtain the <i>Item Id</i> after the one specified. Indicates a
    ///   forward view through a collection.
    /// Response: The last <i>Item Id</i> returned in a response from the receiving
    ///   entity.  It's placed in the 'after' field of the response 'set' element.
    /// </summary>
    /// <example>
    /// 
    /// Returns <i>Item Id</i>'s following 'asdf' in forward order.
    /// 
    /// <code>
    /// <set xmlns='http://jabber.org/protocol/rsm'>
    ///      <after>asdf</after>
    /// </set>
    /// </code>
    /// 
    /// Returns <i>Item Id</i>'s in a reverse relative to 'qwer' in reverse order
    /// 
    /// <code>
    /// <set xmlns='http://jabber.org/protocol/rsm'>
    ///      <before>qwer</after>
    /// </set>
    /// </code>
    /// 
    /// </example>
    public string After
    {
        // Null when the after element is absent.
        get => GetElem<string>(AfterName);
        set => SetElem(AfterName, value);
    }

    /// <summary>
    /// Request: An <i>Item Id</i> that calling entities provides to the receiving
    ///   entity to obtain the <i>Item Id</i> before the one specified. Indicates
    ///   a backwards view through a collection.
    /// Response: The first <i>Item Id</i> returned by the receiving entity.  It's
    ///   located within the 'before' field of the 'set' tag of a response.
    ///   It indicates the first Item Id, NOT the chronolical first item.
    /// </summary>
    /// <example>
    /// 
    /// Returns <i>Item Id</i>'s following 'asdf' in forward order.
    /// 
    /// <code>
    /// &lt;set xmlns='http://jabber.org/protocol/rsm'>
    ///    &lt;after>asdf&lt;/after>
    /// &lt;/set>
    /// </code>
    /// 
    /// Returns <i>Item Id</i>'s in a reverse relative to 'qwer' in reverse order
    /// 
    /// <code>
    ///  &lt;set xmlns='http://jabber.org/protocol/rsm'>
    ///      &lt;before>qwer&lt;/after>
    ///  &lt;/set>
    /// </code>
    /// 
    /// </example>
    [Obsolete("Before is not currently supported")]
    public string Before
    {
        get => GetElem<string>(BeforeName);
        set => SetElem(BeforeName, value);
    }

    /// <summary>
    /// The total number of items available
    /// </summary>
    [Obsolete("Count is not currently supported")]
    public int? Count
    {
        get => GetElem<int?>(CountName);
        set => SetElem(CountName, value);
    }

    /// <summary>
    /// Response: The Id associated with the response,  may be used for future requests,
    ///   like <see cref="Before"/> or indexed by <see cref="Index"/> for future responses.
    /// </summary>
    [Obsolete("First is not currently supported")]
    public XRsmFirst First
    {
        // Unlike the other children, first is a nested fragment and not a plain value element, so
        // it is read and written by type.
        get => Get<XRsmFirst>();
        set => Set(value);
    }

    /// <summary>
    /// Request: Used to set the index of the page being retrieved.  This value is used
    ///   in conjunction with the <see cref="Max"/> constraint to page forward and backwards
    ///   the collection.
    /// Response: Used to denote the index of the first result from the collection.
    /// </summary>
    [Obsolete("Index is not currently supported")]
    public int? Index
    {
        get => GetElem<int?>(IndexName);
        set => SetElem(IndexName, value);
    }

    /// <summary>
    /// The last Id returned to the requester denoting the last item returned
    /// for a paginated forward or backward request sequence
    /// </summary>
    public string Last
    {
        get => GetElem<string>(LastName);
        set => SetElem(LastName, value);
    }

    /// <summary>
    /// Request: Maximum number of items to retrieve for pagination.
    /// Response: Maximum number of items the collection has for retrieval.
    /// </summary>
    public int? Max
    {
        // Null means no limit was given in the request.
        get => GetElem<int?>(MaxName);
        set => SetElem(MaxName, value);
    }

    #endregion
}
