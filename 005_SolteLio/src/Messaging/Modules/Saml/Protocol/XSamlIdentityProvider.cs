/*
 * Models a SAML identity provider: ServiceId and Id identify it, an embedded data form holds its
 * settings, and an optional SourceId links it to another service. Fields is a typed view over that
 * same form, obtained by explicit conversion, and IsEnabled reads the disabled flag through it.
 * ArgumentValidate requires ServiceId, a non-empty Id and the form.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.Saml.Protocol
{
	public class XSamlIdentityProvider : XFragment<XSamlIdentityProvider>
	{
		private static readonly XName IdName = "id";
		/// <summary>
		/// Lists the data form as the ordered child element; UsedImplicitly marks it as read
		/// without direct references.
		/// </summary>
		[UsedImplicitly] private static readonly XName[] ElementOrder = { XDataForm.XName};
		private static readonly XName ServiceIdName = "service";
		private static readonly XName SourceIdName = "source";

		public static readonly XName XName = XSamlNames.Namespace.GetName("idp");
		public const string JName = "saml_idp";

		public static explicit operator XSamlIdentityProvider(XElement value)
		{
			return Cast(value);
		}

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		public string Id
		{
			get { return Get<string>(IdName); }
			set { Set(IdName, value); }
		}

		public XDataForm DataForm 
		{
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}

		[JsonProperty("x.fields")]
		public XSamlIdentityProviderFormFields Fields
		{
			// Writing Fields replaces the XDataForm child, so DataForm and Fields refer to the
			// same stored form.
			get { return (XSamlIdentityProviderFormFields)this; }
			set { Set<XDataForm>(value); }
		}

		public bool IsEnabled
		{
			// A missing disabled value counts as false, so a provider with no flag is enabled.
			get { return !Fields.IsDisabled.GetValueOrDefault(); }
		}

		public XServerId SourceId
		{
			get { return Get<XServerId>(SourceIdName); }
			set { Set(SourceIdName, value); }
		}

		public bool IsLinked
		{
			// A provider counts as linked exactly when SourceId is present.
			get { return SourceId != null; }
		}

		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("ServiceId", ServiceId);
			Argument.IsNotEmpty("Id", Id);
			Argument.IsNotNull("DataForm", DataForm);
		}
	}
}
