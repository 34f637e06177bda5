#region Using Directives

using System.Xml.Linq;

#endregion

namespace SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

/// <summary>
/// An XML bound fragment with semantics for representing IRsmFirst::<see cref="IRsmFirst.Id"/>
/// and potentially using the index attribute
/// </summary>
/// <remarks>
/// The index attribute is not currently supported
/// </remarks>
public class XRsmFirst : XFragment<XRsmFirst>
{
    #region Constants

    private static readonly XName IndexName  = "index";
    public static readonly  XName XName      = XRsmNames.Namespace.GetName("first");

    #endregion

    #region Cast Operators

    public static explicit operator XRsmFirst(XElement value)
    {
        return Cast(value);
    }

    #endregion
    #region Instance Properties

    /// <summary>
    /// The id is the element's text content; an empty element reads as an empty string, not null.
    /// </summary>
    public string Id
    {
        get => Element.Value;
        set
        {
            // Null clears the text instead of writing an empty string.
            if (value is null) Element.RemoveNodes();
            else Element.Value = value;
        }
    }

    /// <summary>
    /// Stored as an attribute, unlike the child elements of the set.
    /// </summary>
    public int? Index
    {
        get => Get<int?>(IndexName);
        set => Set(IndexName, value);
    }

    #endregion
}
