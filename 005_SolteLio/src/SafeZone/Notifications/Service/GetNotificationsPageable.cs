using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.SafeZone.Notifications.Protocol;
using PostSharp.Extensibility;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Notifications.Service
{
  /// <summary>
  /// An implementation of <see cref="RsmPageable{TItem}"/> that is responsible for pagination of <see cref="XSafeZoneNotifications"/>.
  /// </summary>
  [HasInheritedAttribute]
  public class GetNotificationsPageable : RsmPageable<XSafeZoneNotification>
  {
    /// <summary>
    /// The request to paginate.
    /// </summary>
    private readonly XSafeZoneNotifications _request;

    /// <summary>
    /// Initializes a new instance of the <see cref="GetNotificationsPageable"/> class.
    /// </summary>
    /// <param name="request">The request to paginate.</param>
    /// <param name="queryable">The queryable to send the request over.</param>
    public GetNotificationsPageable(
      [NotNull] XSafeZoneNotifications request,
      [NotNull] IXQueryable queryable)
      : base(queryable, request.SafeZoneId, null)
    {
      // The request is sealed so each page request cloned from it starts from the same unchanged
      // state.
      _request = request.AsSealed();
    }

    /// <summary>
    /// Creates a request element.
    /// </summary>
    /// <param name="rsmSet">The set to set to the request.</param>
    /// <returns>A new request element.</returns>
    protected override XElement CreateRequest(XRsmSet rsmSet)
    {
      // Each page gets a deep clone carrying only its own result set, so the stored request is
      // never changed between pages.
      return (XElement)_request
        .DeepClone(x => x.RsmSet = rsmSet);
    }

    /// <summary>
    /// Gets the items of a response element.
    /// </summary>
    /// <param name="response">The response element to get items from.</param>
    /// <returns>The items in the response.</returns>
    [HasInheritedAttribute]
    protected override IEnumerable<XSafeZoneNotification> GetItems(
      [NotNull] XElement response)
    {
      // The response is read as a notifications fragment, and its Notifications are the items of
      // this page.
      var result = ((XSafeZoneNotifications)response).Notifications;

      return result;
    }
  }
}
