/*
 * Declares the feature identifier and a sealed single-line text form field whose converter reads
 * only the first submitted value as the key string.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Galraria.Nao;

public static class NaoFeature
{
	public static readonly XStringId Name = "urn:soltelio:x:nao";

	public static readonly XDataField<string> Key = ISealableExtensions.AsSealed(new XDataField<string>
	{
		Name = "key",
		Type = "text-single",
		Label = "Key",
		Description = "The NAO SDK key",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	});
}
