/*
 * Wraps one safe-zone asset as an XML fragment and exposes its parts as typed properties that read
 * and write through the base class's Get and Set. Named scalar values such as zone, id, type,
 * status, removal flag, version and timestamps are looked up by the names at the bottom, and child
 * parts such as the data form, location, tags and user are looked up by type. GlobalId and LocalId
 * are built from the stored ids on each read, and ArgumentValidate requires the id, zone id and a
 * non-empty type.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Assets.Protocol;

public class XSafeZoneAsset : XFragment<XSafeZoneAsset>
{
	public const string JName = "szasset_asset";

	public static explicit operator XSafeZoneAsset(XElement value)
	{
		return Cast(value);
	}

	public static implicit operator XDataForm(XSafeZoneAsset value)
	{
		return value?.DataForm;
	}

	public XServerId SafeZoneId
	{
		get { return Get<XServerId>(SafeZoneIdName); }
		set { Set(SafeZoneIdName, value); }
	}

	public XAccountId Id
	{
		get { return Get<XAccountId>(IdName); }
		set { Set(IdName, value); }
	}

	/// <summary>
	/// Joins the zone id and asset id with a slash, so ids that print as "z1" and "a7" give
	/// "z1/a7"; it throws when either id is missing.
	/// </summary>
	public XStringId GlobalId
	{
		get
		{
			if (SafeZoneId == null || Id == null)
				throw new InvalidOperationException();

			return (XStringId)$"{SafeZoneId}/{Id}";
		}
	}

	/// <summary>
	/// Throws when Id is missing; otherwise it converts the account id through XId into a string
	/// id.
	/// </summary>
	public XStringId LocalId
	{
		get
		{
			if (Id == null)
				throw new InvalidOperationException();

			return (XStringId)(XId)Id;
		}
	}

	public string Type
	{
		get { return Get<string>(TypeName); }
		set { Set(TypeName, value); }
	}

	public string Status
	{
		get { return Get<string>(StatusName); }
		set { Set(StatusName, value); }
	}

	public bool IsRemove
	{
		get { return Get<bool?>(IsRemoveName) ?? false; }
		// Writes null instead of false, and the getter reads a missing value as false, so the flag
		// is only stored when true.
		set { Set(IsRemoveName, value ? (bool?)true : null); }
	}

	public string Version
	{
		get { return Get<string>(VersionName); }
		set { Set(VersionName, value); }
	}

	public DateTimeOffset? Timestamp
	{
		get { return Get<DateTimeOffset?>(TimestampName); }
		set { Set(TimestampName, value); }
	}

	public DateTimeOffset? LastRecoveryPush
	{
		get { return Get<DateTimeOffset?>(LastRecoveryPushName); }
		set { Set(LastRecoveryPushName, value); }
	}

	public XDataForm DataForm
	{
		get { return Get<XDataForm>(); }
		set { Set(value); }
	}

	/// <summary>
	/// The getter views this same fragment as form fields; the setter turns the fields into a data
	/// form and stores it as the DataForm child.
	/// </summary>
	[JsonProperty("x.fields")]
	public XSafeZoneUserFormFields Fields
	{
		get { return (XSafeZoneUserFormFields)(XFragment)this; }
		set { Set<XDataForm>((XDataForm)(XDataFormFields)value); }
	}

	public XSafeZoneAssetUser User
	{
		get { return Get<XSafeZoneAssetUser>(); }
		set { Set(value); }
	}

	public XGeoLocation Location
	{
		get { return Get<XGeoLocation>(); }
		set { Set(value); }
	}

	public XTags Tags
	{
		get { return Get<XTags>(); }
		set { Set(value); }
	}

	public override void ArgumentValidate(string context)
	{
		Argument.IsNotNull("Id", Id);
		Argument.IsNotNull("SafeZoneId", SafeZoneId);
		// Type is checked for emptiness, not just null, so an empty type string fails validation.
		Argument.IsNotEmpty("Type", Type);
	}

	[UsedImplicitly]
	private static readonly XName[] ElementOrder = new[]
	{
		XDataForm.XName,
		XGeoLocation.XName,
		XTags.XName,
		XSafeZoneAssetUser.XName,
	};

	private static readonly XName SafeZoneIdName = "safezone";
	private static readonly XName IdName = "id";
	private static readonly XName TypeName = "type";
	private static readonly XName StatusName = "status";
	private static readonly XName IsRemoveName = "remove";
	private static readonly XName VersionName = "ver";
	private static readonly XName TimestampName = "timestamp";
	private static readonly XName LastRecoveryPushName = "last-recovery-push";
	public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("asset");
}
