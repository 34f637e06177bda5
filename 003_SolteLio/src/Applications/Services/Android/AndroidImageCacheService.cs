/*
 * Android image cache: a DrawableCache under the personal folder's Caches/Images directory fetches
 * images using the HTTP service's credentials provider. Each drawable it returns is wrapped in an
 * AndroidImage for callers.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Drawing;
using SolteLio.Graphics;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using Environment = System.Environment;
using IOPath = System.IO.Path;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidImageCacheServiceSettings : Settings
	{
		[Preserve]
		public AndroidImageCacheServiceSettings([NotNull] IHttpService httpService)
		{
			HttpService = httpService;
		}

		public IHttpService HttpService { get; }
	}

	public class AndroidImageCacheService : Service, IImageCacheService
	{
		private readonly DrawableCache _cache;

		[Preserve]
		public AndroidImageCacheService(
			[NotNull] AndroidImageCacheServiceSettings settings)
		{
			// The cache directory is fixed when the service is built. Only the credentials
			// provider is taken from the HTTP service, not the service itself.
			_cache = new DrawableCache(
				IOPath.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Caches", "Images"),
				settings.HttpService.CredentialsProvider);
		}

		public async Task<NImage> GetImageAsync(Uri url, AsyncOptions asyncOptions)
		{
			var drawable = await _cache.GetImageAsync(url, asyncOptions);
			return new AndroidImage(drawable);
		}

		public Task<string> GetPathAsync(Uri url, AsyncOptions asyncOptions)
		{
			return _cache.GetPathAsync(url, asyncOptions);
		}

		/// <summary>
		/// A cache miss gives false and a null image. Every hit creates a new AndroidImage wrapper.
		/// </summary>
		public bool TryGetImage(Uri url, out NImage image)
		{
			if (_cache.TryGetImage(url, out var drawable))
			{
				image = new AndroidImage(drawable);
				return true;
			}

			image = null;
			return false;
		}
	}
}
