/*
 * Declares four sealed boolean form fields named as disabled switches for separate components,
 * plus a short support feature name. All four share the label Disabled, so only their Name keys
 * tell them apart in a form. Each converter casts the first submitted value to a nullable bool.
 * The feature name is a bare identifier, unlike the urn-style names used by the other features.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.SafeZoneApp.Protocol;

public static class XSafeZoneSupportFeatureFields
{
	public static readonly XDataField<bool?> SafeZoneAppDisabled = ISealableExtensions.AsSealed(new XDataField<bool?>
	{
		Name = "safezoneapp_disabled",
		Type = "boolean",
		Label = "Disabled",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	});

	public static readonly XDataField<bool?> OmniguardDisabled = ISealableExtensions.AsSealed(new XDataField<bool?>
	{
		Name = "omniguard_disabled",
		Type = "boolean",
		Label = "Disabled",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	});

	public static readonly XDataField<bool?> SafeTransDisabled = ISealableExtensions.AsSealed(new XDataField<bool?>
	{
		Name = "safetrans_disabled",
		Type = "boolean",
		Label = "Disabled",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	});

	public static readonly XDataField<bool?> CommandDisabled = ISealableExtensions.AsSealed(new XDataField<bool?>
	{
		Name = "command_disabled",
		Type = "boolean",
		Label = "Disabled",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	});

}

public static class XSafeZoneSupportFeatureNames
{
	public static readonly XStringId Name = "support";
}
