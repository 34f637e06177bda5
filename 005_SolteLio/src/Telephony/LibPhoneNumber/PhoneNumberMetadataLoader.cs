/*
 * Deserializes phone number metadata from an XML resource embedded in the assembly and caches it
 * in a static field under a lock, so concurrent callers, including the background PreloadAsync
 * task, share one parsed instance. After parsing, a reflective recursive walk strips whitespace
 * from each string property whose name ends in "Pattern". It descends into properties whose type,
 * or first generic argument, lies in this namespace.
 */
using SolteLio.Diagnostics;
using SolteLio.Linq;
using System;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace SolteLio.Telephony.LibPhoneNumber {

	/// <summary>Loads dynamic phone number metadata from an embedded XML resource.</summary>
	[TraceAsync]
	public static class PhoneNumberMetadataLoader {

		private static readonly object MetadataSyncRoot = new object ();
		private static readonly Lazy<XmlSerializer> Serializer = new Lazy<XmlSerializer> (() => new XmlSerializer (typeof (PhoneNumberMetadata)));
		private static PhoneNumberMetadata _metadata;

		internal static PhoneNumberMetadata Load () {
			// The cache check sits inside the lock, so a second caller waits for the first load
			// instead of parsing the resource again.
			lock (MetadataSyncRoot) {
				if (_metadata != null)
					return _metadata; // already loaded

				// The resource name is built from nameof parts so it tracks renames of the
				// namespace segments, giving
				// "SolteLio.Telephony.LibPhoneNumber.PhoneNumberMetadata.xml".
				var name = nameof (SolteLio) + "." + nameof (Telephony) + "." + nameof (LibPhoneNumber) + "." + nameof (PhoneNumberMetadata) + ".xml";
				using (var stream = typeof (PhoneNumberMetadata).GetTypeInfo ().Assembly.GetManifestResourceStream (name))
				using (var reader = XmlReader.Create (stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore })) {
					var result = (PhoneNumberMetadata) Serializer.Value.Deserialize (reader);
					RemoveWhitespace (result);
					// The field is set only after whitespace removal succeeds, so a throwing load
					// leaves it null and the next call retries.
					return _metadata = result;
				}
			}
		}

		/// <summary>Starts loading the dynamic phone number metadata from an embedded XML resource.</summary>
		public static Task PreloadAsync () => Task.Run (() => Load ());

		/// <summary>Removes white-spaces from patterns.</summary>
		/// <param name="obj">Given object.</param>
		private static void RemoveWhitespace (object obj) {
			if (obj == null)
				return;

			// A single object is wrapped in a one-element array so the same loop handles both
			// lists and lone objects.
			if (!(obj is IEnumerable collection))
				collection = new object [] { obj };

			foreach (var item in collection) {
				var properties = item.GetType ().GetProperties ();
				foreach (var property in properties) {
					if (property.PropertyType == typeof (string) && property.Name.EndsWith ("Pattern", StringComparison.Ordinal)) {
						var value = (string) property.GetValue (item);
						// For example, "\d{3} \d{4}" becomes "\d{3}\d{4}"; null and empty values
						// are left as they are.
						if (!string.IsNullOrEmpty (value))
							property.SetValue (item, Regex.Replace (value, @"\s", string.Empty));
					}
					else if (property.PropertyType.Namespace == typeof (PhoneNumberMetadataLoader).Namespace
						|| !property.PropertyType.GenericTypeArguments.IsEmpty () && property.PropertyType.GenericTypeArguments [0].Namespace == typeof (PhoneNumberMetadataLoader).Namespace)
						RemoveWhitespace (property.GetValue (item));
				}
			}
		}
	}
}
