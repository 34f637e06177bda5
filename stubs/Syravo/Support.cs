// Stand-in for the parts of the Syravo help-desk SDK the bindings 013–016/019 do not hold (support instance, request screen, custom fields, logger) as the SafeZone drawer calls them: values are kept; a request screen's configuration is built but nothing is sent or started.
using System.Collections.Generic;
using Android.Runtime;

namespace Syravo.Logger
{
	public static class Logger
	{
		public static bool Loggable { get; set; }
	}
}

namespace Syravo.Support
{
	// A value for a help-desk field, by the field's id.
	[Register ("syravo/support/CustomField", DoNotGenerateAcw = true)]
	public class CustomField : Java.Lang.Object
	{
		public CustomField (Java.Lang.Long id, string value) { Id = id; Value = value; }
		public Java.Lang.Long Id { get; }
		public string Value { get; }
	}

	// The support module, tied to the core instance it was initialised with.
	[Register ("syravo/support/Support", DoNotGenerateAcw = true)]
	public sealed class Support : Java.Lang.Object
	{
		public static Support Instance { get; } = new Support ();
		public Java.Lang.Object Syravo { get; private set; }
		public void Init (Java.Lang.Object syravo) => Syravo = syravo;
	}
}

namespace Syravo.Support.Request
{
	using Syravo.Configurations;

	[Register ("syravo/support/request/RequestActivity", DoNotGenerateAcw = true)]
	public class RequestActivity : Java.Lang.Object
	{
		public static RequestConfiguration.Builder Builder () => new RequestConfiguration.Builder ();
	}

	// What a new request screen is opened with; only its custom fields are set.
	public class RequestConfiguration : Java.Lang.Object, IConfiguration
	{
		RequestConfiguration (IList<CustomField> customFields) { CustomFields = customFields; }
		public IList<CustomField> CustomFields { get; }
		public IList<IConfiguration> Configurations => new List<IConfiguration> { this };

		public class Builder : Java.Lang.Object
		{
			List<CustomField> customFields = new ();
			public Builder WithCustomFields (List<CustomField> fields) { customFields = new List<CustomField> (fields ?? new ()); return this; }
			public IConfiguration Config () => new RequestConfiguration (customFields);
		}
	}
}
