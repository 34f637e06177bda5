/*
 * Reads a JSON file of place entries, turns those typed "site" into GozioSite objects and those
 * typed "building" into GozioBuilding objects with their floors, then attaches to each site the
 * buildings whose "id" matches one of its building_place_ids. Each converter returns null instead
 * of throwing when a required field is absent, and the caller drops that entry. A building is
 * accepted only after its floors get level indices relative to floor id 101. Every entry is read
 * before any linking, so ParseJson links sites to buildings in a second pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolteLio.Gozio
{
    /// <summary>
    ///     Helper classes to extract places from Gozio json file
    /// </summary>
    public class GozioPlacesParser
    {
        /// <summary>
        ///     Converts a json object into a Gozio building
        /// </summary>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        static GozioBuilding JsonToBuilding(JObject jsonObject)
        {
            // A null input yields null, as every failure in this method does, so ParseJson can
            // skip the entry.
            if (jsonObject is null)
            {
                return null;
            }

            var b = new GozioBuilding();

            var siteIdToken = jsonObject["id"];
            var siteId = siteIdToken?.Value<int>();
            // The building's "id" becomes its SiteId, which ParseJson uses as the dictionary key
            // matched against a site's building_place_ids.
            if (siteId is null) return null;
            b.SiteId = siteId.Value;

            var locationObject = jsonObject["map_location"] as JObject;

            if (locationObject is null) return null;

            var buildingIdToken = locationObject["map_building_id"];
            var buildingId = buildingIdToken?.Value<int>();

            if (buildingId is null) return null;
            b.BuildingId = buildingId.Value;

            var mapFloorsToken = jsonObject["map_floors"];

            // map_floors must be present and be an array; any other type, or no value at all,
            // drops the building.
            if (mapFloorsToken is null || mapFloorsToken.Type != JTokenType.Array) return null;

            var mapFloors = (JArray) mapFloorsToken;

            var floorList = new List<GozioFloor>();
            foreach (var t in mapFloors)
            {
                var floorObject = t as JObject;
                // Entries in the floor array that are not objects are skipped.
                if (floorObject is null) continue;

                var floorIdToken = floorObject["map_floor_id"];
                var floorId = floorIdToken?.Value<int>();

                var nameToken = floorObject["name"];
                var name = nameToken?.Value<string>();

                var shortNameToken = floorObject["short_name"];
                var shortName = shortNameToken?.Value<string>();

                var mapEnabledToken = floorObject["map_enabled"];
                var mapEnabled = mapEnabledToken?.Value<bool>();

                var navigationEnabledToken = floorObject["navigation_enabled"];
                var navigationEnabled = navigationEnabledToken?.Value<bool>();

                // A floor needs an id and both flags, while name and short name may stay null. A
                // skipped floor is not in the list, so it does not shift the levels assigned
                // later.
                if (floorId is null || mapEnabled is null || navigationEnabled is null) continue;
                var floor = new GozioFloor
                {
                    FloorId = floorId.Value,
                    Name = name,
                    ShortName = shortName,
                    NavigationEnabled = navigationEnabled.Value,
                    MapEnabled = mapEnabled.Value
                };


                floorList.Add(floor);
            }

            // Floors keep their JSON order, which AddLevelIndex turns into levels. If it fails (no
            // floors kept, or several floors and none with id 101), the whole building is dropped.
            if (!AddLevelIndex(floorList))
                return null;

            b.Floors = floorList;

            return b;
        }

        /// <summary>
        ///     Assigns each floor a level index relative to the floor with id 101, which is level 0
        /// </summary>
        /// <param name="floors"></param>
        /// <returns></returns>
        public static bool AddLevelIndex( [NotNull] List<GozioFloor> floors)
        {
            // A null or empty list returns false and nothing is changed.
            if(floors is null || floors.IsEmpty())
            {
                return false;
            }
            
            // A lone floor is level 0 whatever its id.
            if (floors.Count == 1)
            {
                floors[0].LevelIndex = 0;
                return true;
            }

            // determine the level json numbering that corresponds to level 0
            var level0Index = floors.FindIndex(f => f.FloorId == 101);               
            // FindIndex returns the first match. With no floor 101, the list is left untouched and
            // false is returned.
            if(level0Index == -1)
            {
                return false;
            }

            // assign level numbers with respect to Level 0
            for (var floorArrayIndex = 0; floorArrayIndex < floors.Count; floorArrayIndex++)
            {
                // The level is the distance in list position from floor 101. For ids [100, 101,
                // 102, 103], level0Index is 1, giving levels -1, 0, 1, 2. The list order, not the
                // id values, sets each level.
                floors[floorArrayIndex].LevelIndex = floorArrayIndex - level0Index;
            }

            return true;

        }

        /// <summary>
        ///     Converts a json objectt into a Gozio site
        /// </summary>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        static GozioSite JsonToSite(JObject jsonObject)
        {
            // Only sites whose map_enabled is true are kept; a missing or false flag returns null.
            var mapEnabledToken = jsonObject["map_enabled"];
            var mapEnabled = mapEnabledToken?.Value<bool>();

            if (mapEnabled is null || !mapEnabled.Value)
            {
                return null;
            }

            // Like the other fields, a missing map_location or map_site_id leaves the site out.
            var siteIdToken = (jsonObject["map_location"] as JObject)?["map_site_id"];
            if (siteIdToken is null)
            {
                return null;
            }
            var siteId = siteIdToken.Value<int>();

            var hasOutdoorIpsToken = jsonObject["outdoor_navigation_enabled"];
            var hasOutdoorIps = hasOutdoorIpsToken?.Value<bool>();
            if (hasOutdoorIps is null)
            {
                return null;
            }
            hasOutdoorIps &= true;

            var geofenceToken = jsonObject["geofence"];

            // The geofence and its center must both be present. The center supplies lat and lon,
            // and the geofence supplies the radius.
            if (!(geofenceToken?.Value<JObject>() is {} geofenceObject))
            {
                return null;
            }

            if(!(geofenceObject["center"]?.Value<JObject>() is {} centerObject))
            {
                return null;
            }

            var latToken = centerObject["lat"];
            var lat = latToken?.Value<double>();

            var lonToken = centerObject["lon"];
            var lon = lonToken?.Value<double>();

            var radiusToken = geofenceObject["radius"];
            var radius = radiusToken?.Value<float>();

            // map_rotation is read from the site object itself, not from the geofence.
            var rotationToken = jsonObject["map_rotation"];
            var rotation = rotationToken?.Value<float>();

            if (lat is null || lon is null || radius is null || rotation is null)
            {
                return null;
            }
            
            var latitude = lat.Value;
            var longitude = lon.Value;
            var r = radius.Value;
            var siteRotation = rotation.Value;

            var buildingsToken = jsonObject["building_place_ids"];
            // building_place_ids must be an array holding at least one id, or the site is dropped.
            if (!(buildingsToken is {Type: JTokenType.Array} b))
            {
                return null;
            }

            var buildingPlaceIds = b.Values<int>();
            if (buildingPlaceIds.IsEmpty())
            {
                return null;
            }

            GozioOutdoorNavigationParameters outdoorNavigationParameters = null;
            // outdoor_navigation is optional. When it is absent, OutdoorNavigationParameters stays
            // null. When it is present as an object, lat, lon, x and y are all required, or the
            // whole site is dropped.
            if (jsonObject["outdoor_navigation"] is JObject outdoorPosition)
            {
                var outdoorPositionLatToken = outdoorPosition["lat"];
                var outdoorPositionLat = outdoorPositionLatToken?.Value<double>();

                var outdoorPositionLonToken = outdoorPosition["lon"];
                var outdoorPositionLon = outdoorPositionLonToken?.Value<double>();

                var outdoorAbsoluteTransformationPositionXToken = outdoorPosition["x"];
                var outdoorAbsoluteTransformationPositionX = outdoorAbsoluteTransformationPositionXToken?.Value<double>();

                var outdoorAbsoluteTransformationPositionYToken = outdoorPosition["y"];
                var outdoorAbsoluteTransformationPositionY = outdoorAbsoluteTransformationPositionYToken?.Value<double>();

                if (outdoorPositionLat is null || outdoorPositionLon is null ||
                    outdoorAbsoluteTransformationPositionX is null ||
                    outdoorAbsoluteTransformationPositionY is null)
                {
                    return null;
                }

                outdoorNavigationParameters = new GozioOutdoorNavigationParameters(outdoorPositionLat.Value, outdoorPositionLon.Value, outdoorAbsoluteTransformationPositionX.Value, outdoorAbsoluteTransformationPositionY.Value);
            }

            // HasIps is set true for every site that reaches this point. Buildings stays null
            // until ParseJson fills it in its second pass.
            return new GozioSite
            {
                HasIps = true,
                HasOutdoorIps = hasOutdoorIps.Value,
                Lat = latitude,
                Lon = longitude,
                Radius = r,
                SiteId = siteId,
                SiteRotation = siteRotation,
                BuildingPlaceIds = buildingPlaceIds,
                Buildings = null,
                OutdoorNavigationParameters = outdoorNavigationParameters
            };
        }

        /// <summary>
        ///     Parses the site regions from the given Gozio json file
        ///     Filters out the non-useful information in the file
        /// </summary>
        /// <returns></returns>
        public IEnumerable<GozioSite> ParseJson([NotNull] string jsonFileAbsolutePath)
        {
            var listOfSites = new List<GozioSite>();
            var buildingIdToBuildingObject = new Dictionary<int, GozioBuilding>();
            // The whole file is read into one token tree, and both readers are disposed when the
            // method returns.
            using (StreamReader sr = File.OpenText(jsonFileAbsolutePath))
            using (var reader = new JsonTextReader(sr))
            {
                var objs = JToken.ReadFrom(reader);

                // Enumerating the root token walks its children, so the file is expected to hold
                // an array of objects. Children that are not objects are skipped, and so are the
                // properties of a root object.
                foreach (var obj in objs)
                {
                    if (!(obj is JObject jsonObject)) continue;

                    // Entries whose type is missing or any other value are ignored.
                    switch (jsonObject["type"]?.Value<string>())
                    {
                        case "site":
                        {
                            var site = JsonToSite(jsonObject);
                            if (site is null)
                                continue;

                            listOfSites.Add(site);
                        }
                            break;
                        case "building":
                        {
                            var building = JsonToBuilding(jsonObject);
                            // Dictionary.Add throws ArgumentException if two buildings share the
                            // same id, and that ends the parse.
                            if (building != null) buildingIdToBuildingObject.Add(building.SiteId, building);
                        }
                            break;
                    }
                }

                // Linking runs after the full pass, so a building that comes after its site in the
                // file is still found.
                foreach (var site in listOfSites)
                {
                    var bList = new List<GozioBuilding>();
                    foreach (var bid in site.BuildingPlaceIds)
                    {
                        if (buildingIdToBuildingObject.TryGetValue(bid, out GozioBuilding thisBuilding))
                        {
                            bList.Add(thisBuilding);
                        }
                        else
                        {
                            // An id with no parsed building is logged and left out. The site is
                            // kept with the buildings that were found.
                            Tracer.For(this).Warning($"Building id {bid} not found");
                        }
                    }

                    site.Buildings = bList;
                }

                Tracer.For(this).Verbose($"Added {listOfSites.Count} Gozio Site Regions");

                return listOfSites;
            }
        }
    }
}
