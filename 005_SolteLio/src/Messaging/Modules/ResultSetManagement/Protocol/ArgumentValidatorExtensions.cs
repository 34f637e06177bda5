namespace SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

using System;
using System.Runtime.CompilerServices;

using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Validation;

/// <summary>
/// Contains extensions to the <see cref="ArgumentValidator"/> for <see cref="XRsmSet"/>
/// instances via the  <see cref="IsValidRequest"/>
/// </summary>
public static class ArgumentValidatorExtensions
{
    #region Methods

    /// <summary>
    /// A <see cref="XValidatorStanza.IsValidRequest{T}"/> for the
    /// <see cref="XRsmSet"/> request type
    /// </summary>
    /// <remarks>
    ///    Note: It is legal for a receiving entity to only return a [{RsmConstants.SetName}] element,
    ///      since it MUST return either the [{RsmConstants.SetFirstName}] or [{RsmConstants.SetLastName}] element in order to
    ///      support paging forward or backward (respectively). Thus an entity MAY
    ///      choose to return only information about the count of elements ([{RsmConstants.SetCountName}]),
    ///      how many were skipped before the first returned item ([{RsmConstants.SetFirstName}]), or all
    ///      three. The option to omit the [{RsmConstants.SetFirstName}] or [{RsmConstants.SetLastName}] element is not allowed
    ///      in a standard XMPP client request, because a client MUST either specify
    ///      the Item ID of a previous result (in order to go forward through the
    ///      result set) or an Item ID of a subsequent result (in order to go
    ///      backwards through the result set) if it is paging through the result set.
    /// </remarks>
    public static XRsmSet IsValidRequest(this ArgumentValidator validator, string name, XRsmSet value)
    {
        // Checks the set against the prototype request; a bad request stanza error is turned into
        // an ArgumentException carrying the parameter name.
        try { return XValidate.Stanza.IsValidRequest(value, XStanzaErrors.BadRequest, () => XRsmSet.Prototype); }
        catch (XStanzaErrorException)
        {
            // The message is localised through the current culture and names the argument that
            // failed.
            throw new ArgumentException(Culture.Current($"{name} is not a valid result set request."), name);
        }
    }

    #endregion
}
