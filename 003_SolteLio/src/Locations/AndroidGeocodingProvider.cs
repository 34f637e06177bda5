/*
 * Converts between addresses and coordinates with the Android Geocoder, asking for up to 100
 * matches per call and mapping them into GeoLocation or GeoAddress values. Both directions return
 * an empty sequence instead of throwing when the geocoder fails or finds nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using SolteLio.Geography;
using SolteLio.Threading.Tasks;
namespace SolteLio.Locations
{
    public class AndroidGeocodingProvider : IGeocodingProvider
    {
        public async Task<IEnumerable<GeoLocation>> GeocodeAsync( GeoAddress address, AsyncOptions options )
        {
            try
            {
                // A new Geocoder is made for each call and disposed when the method returns, so
                // calls share no geocoder state.
                using var coder = new Geocoder(Application.Context);
                var results = await coder.GetFromLocationNameAsync( address.Address, 100 );

                // Matches lacking either coordinate are dropped, and a null result list becomes an
                // empty sequence. ToArray runs the projection before the geocoder is disposed.
                return results?.Where( d => d.HasLatitude && d.HasLongitude )
                               .Select( d => new GeoLocationBuilder
                                             {
                                                 Latitude = d.Latitude,
                                                 Longitude = d.Longitude,
                                             }.ToLocation() )
                               .ToArray() ?? Enumerable.Empty<GeoLocation>();
            }
            catch
            {
                // Any exception from the geocoder or the mapping is reported as no matches.
                return Enumerable.Empty<GeoLocation>();
            }
        }

        public async Task<IEnumerable<GeoAddress>> ReverseGeocodeAsync( GeoLocation location, AsyncOptions options )
        {
            try
            {
                using var coder = new Geocoder(Application.Context);
                var results = await coder.GetFromLocationAsync( location.Latitude, location.Longitude, 100 );

                return results?.Select( d =>
                       {
                           var builder = new StringBuilder();

                           for ( int i = 0; i <= d.MaxAddressLineIndex; ++i ) { builder.AppendLine( d.GetAddressLine( i ) ); }

                           return new GeoAddressBuilder
                                  {
                                      Address = builder.ToString(),
                                      AdministativeArea = d.AdminArea,
                                      SubAdministativeArea = d.SubAdminArea,
                                      CountryCode = d.CountryCode,
                                      CountryName = d.CountryName,
                                      Locality = d.Locality,
                                      SubLocality = d.SubLocality,
                                      PostalCode = d.PostalCode,
                                      Thoroughfare = d.Thoroughfare,
                                      SubThoroughfare = d.SubThoroughfare
                                  }.ToAddress();
                       } )
                              .ToArray() ?? Enumerable.Empty<GeoAddress>();
            }
            catch
            {
                // As in GeocodeAsync, an exception yields an empty result.
                return Enumerable.Empty<GeoAddress>();
            }
        }
    }
}
