/*
 * Defines a sealed single-line text form field for the operator's connectivity polling interval in
 * minutes; its converter reads only the first submitted value as a nullable int.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.Operator.Protocol;

public static class XSafeZoneOperatorFeatureFields
{
	public static readonly XDataField<int?> ConnectivityCheckingInterval = ISealableExtensions.AsSealed(new XDataField<int?>
	{
		Name = "connectivity_interval",
		Type = "text-single",
		Label = "Connectivity checking polling interval",
		Description = "The connectivity checking polling interval in minutes",
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	});
}
