/*
 * Serves map tiles for a rotated region overlay by downloading one zip package per zoom level and
 * serving tiles from its unpacked files on disk. Create captures the overlay's corners and
 * rotation and returns a 256-pixel tile layer whose callback drops tiles outside the region, then
 * reads from the disk cache. If the cache is missing, the callback awaits LoadPackageAsync and
 * reads again. Each zoom level gets its own cache directory, which counts as complete only once it
 * holds a "cached" marker file. Requests for the same zoom share one per-layer InterlockedTask
 * entry. All failures are logged and yield no tile.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Geography.Maps;
using SolteLio.Net.Http;
using SolteLio.Net.Http.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;
using Xamarin.Forms.GoogleMaps;
using AsyncOptions = SolteLio.Threading.Tasks.AsyncOptions;

namespace SolteLio.Applications {
  [CLSCompliant(false)]
  public class RegionTileLayer {
    /// <summary>
    /// Root of every tile cache: the user's documents folder plus Caches/Tiles.
    /// </summary>
    private static readonly                                 string                      CacheBasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Caches", "Tiles");

    /// <summary>
    /// Builds one directory per base URI, region corners, rotation and zoom, so overlays and zoom
    /// levels never share files; the escaped URI forms a single path segment because slashes become
    /// %2F.
    /// </summary>
    private static string GetCachePath(Uri baseUri, GeoCoordinates2D topLeft, GeoCoordinates2D bottomRight, double rotation, int z) {
      var escapedBaseUri = Uri.EscapeDataString(baseUri.ToString());
      return Path.Combine(
                          CacheBasePath,
                          escapedBaseUri,
                          $"{topLeft.Latitude}_{topLeft.Longitude}_{bottomRight.Latitude}_{bottomRight.Longitude}",
                          rotation.ToStringInvariant(),
                          z.ToStringInvariant()
                         );
    }

    public static TileLayer Create([NotNull] IHttpCredentialsProvider credentialsProvider, [NotNull] XSafeZoneOverlay overlay) {
      var baseUri           = overlay.Uri;
      var rotation          = overlay.Rotation ?? 0.0;
      // The overlay must supply at least two coordinates, the first read as top-left and the
      // second as bottom-right; with fewer, ElementAt throws here rather than inside the tile
      // callback.
      var topLeft           = overlay.Coordinates.ElementAt(0).ToCoordinates2D();
      var bottomRight       = overlay.Coordinates.ElementAt(1).ToCoordinates2D();
      // Per-layer map from zoom level to the task entry that loads that level's package.
      var cache = new ConcurrentDictionary<int, InterlockedTask>();
      return TileLayer.FromAsyncImage(async (x, y, z) => {
        if (!MapTiler.IsTileRelevant(topLeft, bottomRight, rotation, x, y, z)) {
          return null;
        }

        try {
          var cachePath = GetCachePath(baseUri, topLeft, bottomRight, rotation, z);
          var tilePath  = Path.Combine(cachePath, $"{y}_{x}");
          // A tile file is trusted only alongside the marker, which is written after extraction
          // finishes, so a half-unpacked directory is never served.
          if (File.Exists(tilePath) && File.Exists(Path.Combine(cachePath, "cached"))) {
            return File.ReadAllBytes(tilePath);
          }

          if (File.Exists(Path.Combine(cachePath, "cached"))) {
            // we got a null tile before for this zoom level. Assume null for everything
            return null;
          }

          // GetOrAdd hands every request at zoom z the same InterlockedTask, so concurrent tiles
          // of one level go through a single shared entry.
          var interlockedTask = cache.GetOrAdd(z, _ => new InterlockedTask());
          await interlockedTask.GetOrSet(() => LoadPackageAsync(cachePath, baseUri, z, credentialsProvider));
          // After the package is unpacked, a tile absent from it means an empty tile.
          return File.Exists(tilePath) ? File.ReadAllBytes(tilePath) : null;
        }
        catch (Exception ex) {
          Tracer.For<RegionTileLayer>().With(ex).Error("Failed to load region tile.");
          return null;
        }
      }, 256);
    }

    [TraceAsync]
    private static async Task LoadPackageAsync(string cachePath, Uri baseUri, int z, IHttpCredentialsProvider credentialsProvider) {
      // Keeps the overlay's own query parameters and sets z and type=package on top, so a z
      // already in the URI is replaced.
      var queryParams = baseUri.GetQueryParameters();
      queryParams["z"]    = z.ToStringInvariant();
      queryParams["type"] = "package";
      var safeZoneOverlayUri  = baseUri.WithQuery(queryParams);
      var request             = HttpRequest.Create(safeZoneOverlayUri, HttpMethod.Get, credentialsProvider);
      while (true) {
        using var response = await request.GetResponseAsync();
        response.ThrowIfError();
        // 202 Accepted means the package is still being built, so the same request is sent again
        // after three seconds until another status arrives.
        if (response.WebResponse.StatusCode == HttpStatusCode.Accepted) {
          // package hasn't finished generating on server yet.
          await Task.Delay(TimeSpan.FromSeconds(3));
          continue;
        }

        var       zipBytes       = await response.GetBodyAsync(BytesHttpSerializer.Any);
        using var compressedData = zipBytes.CreateStream();
        using var archive        = new ZipArchive(compressedData, ZipArchiveMode.Read);
        // create an extracted tile cache
        foreach (var entry in archive.Entries) {
          using var source = entry.Open();
          // Entry names are reduced to a bare file name without extension, e.g. "tiles/3_5.png"
          // becomes "3_5", matching the "{y}_{x}" tile path read by Create.
          var       target = Path.Combine(cachePath, Path.GetFileNameWithoutExtension(entry.FullName));
          Directory.CreateDirectory(cachePath);
          using var destination = File.OpenWrite(target);
          await source.CopyToAsync(destination);
        }

        // put a marker so we don't check a second time
        File.Create(Path.Combine(cachePath, "cached")).Dispose();
        return;
      }
    }
  }
}
