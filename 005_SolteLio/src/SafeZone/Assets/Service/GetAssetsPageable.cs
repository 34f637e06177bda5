/*
 * Pages through an asset list query. Each page clones the sealed request with a new result-set
 * marker. The assets are read from each response after casting it to an asset list.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.SafeZone.Assets.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Assets.Service;

public class GetAssetsPageable : RsmPageable<XSafeZoneAsset>
{
	private readonly XSafeZoneAssets _request;

	public GetAssetsPageable([NotNull] XSafeZoneAssets request, IXQueryable queryable)
		: base(queryable, request.SafeZoneId, null)
	{
		_request = request.AsSealed();
	}

	protected override XElement CreateRequest(XRsmSet rsmSet)
	{
		// The clone is where the marker changes, so paging never alters the stored request.
		return (XElement)(XFragment)_request.DeepClone(x => x.RsmSet = rsmSet);
	}

	protected override IEnumerable<XSafeZoneAsset> GetItems([NotNull] XElement response)
	{
		return ((XSafeZoneAssets)response).Assets;
	}
}
