// Stand-in for the apps' message server: the safe zone the server owns (urn:soltelio:x:safezone), with its configuration, regions and features from the data file, answered with 005's own stanza classes.
using System.Linq;
using Newtonsoft.Json.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.SafeZone.Core.Protocol;

namespace MessageServer
{
	// Data file: "safeZone": { "id", "config": { form field → value }, "features": [ { "name", "fields": { form field → value } } ],
	// "regions": [ { "id", "fields": { form field → value }, "polygon": [ [ latitude, longitude ]… ], "features": [ as the safe zone's ] } ] }.
	public class SafeZones : IArea
	{
		public void Register (MessageServer server)
		{
			_data = server.Data;
			server.Answer (XSafeZones.XName, (session, query) => query.ToResult (new XSafeZones { SafeZones = new [] { Of (_data) } }));
			server.Answer (XSafeZone.XName, (session, query) => {
				var safeZone = Of (_data);
				return ((XSafeZone) query.RequestOrResponse).Id == safeZone.Id ? query.ToResult (safeZone) : query.ToError (XStanzaErrors.ItemNotFound);
			});
		}

		public static XServerId IdOf (ServerData data) => (XServerId) (string) data.SafeZone ["id"];

		public static XSafeZone Of (ServerData data) => new XSafeZone {
			Id = IdOf (data),
			Config = new XSafeZoneConfig { DataForm = FormOf (data.SafeZone ["config"] as JObject) },
			Regions = (data.SafeZone ["regions"] as JArray ?? new JArray ()).Select (r => new XSafeZoneRegion {
				SafeZoneId = IdOf (data),
				Id = (XStringId) (string) r ["id"],
				DataForm = FormOf (r ["fields"] as JObject),
				Polygon = new XGeoPolygon { Coordinates = (r ["polygon"] as JArray ?? new JArray ()).Select (c => new XGeoCoordinates { Latitude = (double) c [0], Longitude = (double) c [1] }).ToArray () },
				Features = FeaturesOf (r ["features"] as JArray)
			}).ToArray (),
			Features = FeaturesOf (data.SafeZone ["features"] as JArray)
		};

		static XSafeZoneFeature [] FeaturesOf (JArray features) => (features ?? new JArray ()).Select (f => new XSafeZoneFeature {
			Name = (XStringId) (string) f ["name"],
			DataForm = FormOf (f ["fields"] as JObject)
		}).ToArray ();

		// A form with a field per JSON property: its name and value (a list for several values).
		public static XDataForm FormOf (JObject fields)
		{
			var form = new XDataForm ("form");
			foreach (var field in fields?.Properties () ?? Enumerable.Empty<JProperty> ()) {
				if (field.Value is JArray values)
					form.SetValues (field.Name, values.Select (v => ((JValue) v).Value).ToArray ());
				else
					form.SetValue (field.Name, ((JValue) field.Value).Value);
			}
			return form;
		}

		ServerData _data;
	}
}
