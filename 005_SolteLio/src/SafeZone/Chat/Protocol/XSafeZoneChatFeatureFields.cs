/*
 * Defines sealed boolean data-form field descriptors for end-user messaging, responder messaging
 * and the new chat version, plus the plain name string for a user-groups override. Each converter
 * takes the first value of the field and casts it to a nullable boolean. Extra values are ignored,
 * and an empty list casts FirstOrDefault's default.
 */
using System;
using System.Linq;
using SolteLio.Collections;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Chat.Protocol;

public static class XSafeZoneChatFeatureFields
{
	/// <summary>
	/// A bare name string rather than a field descriptor, so it has no type, label or converter.
	/// </summary>
	public static readonly string UserGroupIdsOverrideName = "user-groups";

	public static readonly XDataField<bool?> IsEndUserChatEnabled = new XDataField<bool?>
	{
		Name = "enduser_chat_enabled", 
		Type = "boolean", 
		Label = "End-user Messaging", 
		Description = "Enables Messaging for end users in SafeZoneApp",
		Converter = values =>
		{
			return (bool?)values.FirstOrDefault();
		}
	}.AsSealed();

	public static readonly XDataField<bool?> IsResponderChatEnabled = new XDataField<bool?>
	{
		Name = "responder_chat_enabled", 
		Type = "boolean", 
		Label = "Responder Messaging", 
		Description = "Enables Responder Messaging",
		Converter = values =>
		{
			return (bool?)values.FirstOrDefault();
		}
	}.AsSealed();

	public static readonly XDataField<bool?> UseNewVersion = new XDataField<bool?>
	{
		Name = "responder_chat_usenewversion", 
		Type = "boolean", 
		Label = "Use New Version", 
		Description = "Enables the new chat version",
		Converter = values =>
		{
			return (bool?)values.FirstOrDefault();
		}
	}.AsSealed();
}
