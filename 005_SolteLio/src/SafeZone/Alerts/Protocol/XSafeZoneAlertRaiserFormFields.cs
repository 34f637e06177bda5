/*
 * Exposes the alert raiser's note, held in a data form, as one JSON-serialized string on top of
 * the inherited user form fields. The cast operators return null for a null form or fragment
 * instead of reaching the NotNull constructors.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Users.Protocol;


namespace SolteLio.SafeZone.Alerts.Protocol
{
	public class XSafeZoneAlertRaiserFormFields : XSafeZoneUserFormFields
	{
		#region Construction

		/// <summary>
		/// A single shared instance built from a new data form passed through AsSealed.
		/// </summary>
		public static readonly XSafeZoneAlertRaiserFormFields Empty = new XSafeZoneAlertRaiserFormFields(new XDataForm().AsSealed());

		public static explicit operator XSafeZoneAlertRaiserFormFields(XFragment parent)
		{
			return parent == null ? null : new XSafeZoneAlertRaiserFormFields(parent);
		}

		public static explicit operator XSafeZoneAlertRaiserFormFields(XDataForm dataForm)
		{
			return dataForm == null ? null : new XSafeZoneAlertRaiserFormFields(dataForm);
		}

		public XSafeZoneAlertRaiserFormFields() {}
		public XSafeZoneAlertRaiserFormFields([NotNull] XDataForm dataForm) : base(dataForm) {}
		public XSafeZoneAlertRaiserFormFields([NotNull] XFragment parent) : base(parent) {}

		#endregion


		#region Fields

		[JsonProperty("user_note")]
		public string UserNote
		{
			#region Field.Get/Set
			// Joins the stored lines with "\n"; a missing value gives null rather than an empty
			// string.
			get => XSafeZoneAlertRaiserFields.UserNote.GetValueOrDefault(GetDataForm())?.To(x => String.Join("\n", x));
			// Splits on "\r\n" or "\n" and keeps empty entries, so "a\r\n\nb" is stored as ["a",
			// "", "b"] and reads back as "a\n\nb"; null passes through as null.
			set => XSafeZoneAlertRaiserFields.UserNote.SetValue(
				GetDataForm(forWrite: true), 
				value?.To(x => x.Split(new [] { "\r\n", "\n" }, StringSplitOptions.None)),
				keepDefault: true, isRequired: true
			);
			#endregion
		}

		#endregion
	}
}
