/*
 * Pages through a safe zone's alerts using the result-set-management base. Each page request is
 * built from the stored request plus that page's set, and alerts are read from each response.
 */
using System.Collections.Generic;
using System.Xml.Linq;

using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;

using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Alerts.Service {
  public class GetAlertsPageable : RsmPageable<XSafeZoneAlert> {
    private readonly XSafeZoneAlerts _request;

    public GetAlertsPageable([NotNull] XSafeZoneAlerts request, [NotNull] IXQueryable queryable)
      : base(queryable, request.SafeZoneId, null) {
      _request = request.AsSealed();
    }

    protected override XElement CreateRequest(XRsmSet rsmSet) {
      // The page's RSM set is attached inside the DeepClone callback.
      return (XElement)_request.DeepClone(x => x.RsmSet = rsmSet);
    }

    protected override IEnumerable<XSafeZoneAlert> GetItems([NotNull] XElement response) {
      // Casts the response back to the alerts wrapper and yields its alert list as the page items.
      var alerts = ((XSafeZoneAlerts)response).Alerts;
      return alerts;
    }
  }
}
