/*
 * Supplies map tiles for one positioned overlay by downloading, per zoom level, a zip package of
 * tile images from the overlay's URI and serving them from a disk cache. GetTile blocks on
 * GetTileAsync, which skips tiles outside the overlay's rotated bounds. It reads the cache when
 * the marker file exists and otherwise awaits a per-zoom loader that runs LoadPackageAsync. The
 * cache folder is keyed by URI, corner coordinates, rotation and zoom, so an overlay that changes
 * any of these gets a fresh folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Geography.Maps;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;
using SolteLio.SafeZone.Core.Protocol;
using Environment = System.Environment;
using Object = Java.Lang.Object;
using Uri = System.Uri;

namespace SolteLio.Applications
{
  public class RegionTileProvider : Object, Android.Gms.Maps.Model.ITileProvider
  {
    private static readonly string CacheBasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Caches", "Tiles");
    private readonly Uri _baseUri;
    private readonly GeoCoordinates2D _bottomRight;
    /// <summary>
    /// One loader per zoom level, shared by every tile request for that level.
    /// </summary>
    private readonly ConcurrentDictionary<Int32, InterlockedTask> _cache = new ConcurrentDictionary<Int32, InterlockedTask>();
    private readonly IHttpCredentialsProvider _credentialsProvider;
    private readonly Double _rotation;
    private readonly GeoCoordinates2D _topLeft;

    public RegionTileProvider([NotNull] IHttpCredentialsProvider credentialsProvider, [NotNull] XSafeZoneOverlay overlay)
    {
      _credentialsProvider = credentialsProvider;
      _baseUri = overlay.Uri;
      // A missing rotation counts as zero, and the first two overlay coordinates are taken as the
      // top-left and bottom-right corners.
      _rotation = overlay.Rotation ?? 0.0;
      _topLeft = overlay.Coordinates.ElementAt(0).ToCoordinates2D();
      _bottomRight = overlay.Coordinates.ElementAt(1).ToCoordinates2D();
    }

    public Android.Gms.Maps.Model.Tile GetTile(Int32 x, Int32 y, Int32 z) => GetTileAsync(x, y, z).Result;

    private async Task<Android.Gms.Maps.Model.Tile> GetTileAsync(Int32 x, Int32 y, Int32 z)
    {
      if (!MapTiler.IsTileRelevant(_topLeft, _bottomRight, _rotation, x, y, z)) return Android.Gms.Maps.Model.TileProvider.NoTile;
      try
      {
        String cachePath = GetCachePath(_baseUri, _topLeft, _bottomRight, _rotation, z);
        String cacheFile = Path.Combine(cachePath, $"{y}_{x}");

        // Attempt to return local cache
        if (File.Exists(cacheFile) && File.Exists(Path.Combine(cachePath, "cached"))) return new Android.Gms.Maps.Model.Tile(256, 256, File.ReadAllBytes(cacheFile));
        // The marker exists but this tile file does not, so the package had no image for it and
        // nothing is downloaded again.
        if (File.Exists(Path.Combine(cachePath, "cached"))) return Android.Gms.Maps.Model.TileProvider.NoTile;

        // Download the package for this zoom level once, then read from the cache
        InterlockedTask loader = _cache.GetOrAdd(z, _ => new InterlockedTask());
        await loader.GetOrSet(() => LoadPackageAsync(cachePath, _baseUri, z, _credentialsProvider));
        return File.Exists(cacheFile)
          ? new Android.Gms.Maps.Model.Tile(256, 256, File.ReadAllBytes(cacheFile))
          : Android.Gms.Maps.Model.TileProvider.NoTile;
      }
      catch (Exception error)
      {
        Tracer.For<RegionTileProvider>(this).With(error).Error("Failed to load region tile.");
        // Any failure, including a failed download, is logged and gives null instead of NoTile.
        return null;
      }
    }

    private static String GetCachePath(Uri baseUri, GeoCoordinates2D topLeft, GeoCoordinates2D bottomRight, Double rotation, Int32 z)
    {
      String baseUriPath = Uri.EscapeDataString(baseUri.ToString());
      // For example, zoom 15 ends in the escaped URI folder, then the four joined corner values,
      // then the rotation folder and finally the folder 15, which holds files named y_x.
      return Path.Combine(CacheBasePath, baseUriPath, $"{topLeft.Latitude}_{topLeft.Longitude}_{bottomRight.Latitude}_{bottomRight.Longitude}", rotation.ToStringInvariant(), z.ToStringInvariant());
    }

    private static async Task LoadPackageAsync(String cachePath, Uri baseUri, Int32 z, IHttpCredentialsProvider credentialsProvider)
    {
      NameValueCollection query = baseUri.GetQueryParameters();
      query["z"] = z.ToStringInvariant();
      query["type"] = "package";
      Uri uri = baseUri.WithQuery(query);
      HttpRequest request = HttpRequest.Create(uri, HttpMethod.Get, credentialsProvider);
      // A 202 Accepted response means the package is not ready yet, so the same request is
      // repeated every three seconds; error statuses throw out of the loop through ThrowIfError.
      while (true)
      {
        HttpResponse response = await request.GetResponseAsync();
        using (response)
        {
          response.ThrowIfError();
          if (response.WebResponse.StatusCode == HttpStatusCode.Accepted)
          {
            await TaskEx.Delay(TimeSpan.FromSeconds(3));
            continue;
          }
          Bytes bytes = await response.GetBodyAsync(BytesHttpSerializer.Any);
          using (Stream stream = bytes.CreateStream())
          using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Read))
            foreach (ZipArchiveEntry entry in archive.Entries)
              using (Stream source = entry.Open())
              {
                // Extensions are stripped, so an entry named 3_7.png would become the file 3_7,
                // matching the y_x names GetTileAsync looks for.
                String destFileName = Path.Combine(cachePath, Path.GetFileNameWithoutExtension(entry.FullName));
                Directory.CreateDirectory(cachePath);
                using (FileStream destination = File.OpenWrite(destFileName))
                  await source.CopyToAsync(destination);
              }
          // The marker is written only after all entries are extracted, so GetTileAsync never
          // treats a partly extracted folder as cached.
          File.Create(Path.Combine(cachePath, "cached"));
        }
        break;
      }
    }
  }
}
