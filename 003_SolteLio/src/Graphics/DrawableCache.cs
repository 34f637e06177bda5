using System;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Graphics.Drawables;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;

namespace SolteLio.Graphics
{
	/// <summary>
	/// Images downloaded once into a folder, one file per URL, and read back from there.
	/// </summary>
	public class DrawableCache
	{
		private static readonly HttpClient Client = new HttpClient();

		private readonly string _directory;
		private readonly IHttpCredentialsProvider _credentialsProvider;

		public DrawableCache([NotNull] string directory, [NotNull] IHttpCredentialsProvider credentialsProvider)
		{
			_directory = directory;
			_credentialsProvider = credentialsProvider;
		}

		/// <summary>
		/// The file name is a hash of the whole URL, so two URLs never share a file.
		/// </summary>
		private string PathFor(Uri url)
		{
			using (var sha = SHA256.Create())
			{
				var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(url.AbsoluteUri));
				return Path.Combine(_directory, BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant());
			}
		}

		/// <summary>
		/// Downloads the image when it is not in the folder yet; a failed download leaves no file.
		/// </summary>
		public async Task<string> GetPathAsync([NotNull] Uri url, AsyncOptions asyncOptions)
		{
			var path = PathFor(url);
			if (File.Exists(path))
			{
				return path;
			}

			// A local file (a picked photo) is copied in: there is nothing to download.
			if (url.IsFile)
			{
				Directory.CreateDirectory(_directory);
				File.Copy(url.LocalPath, path, true);
				return path;
			}

			using (var request = new HttpRequestMessage(System.Net.Http.HttpMethod.Get, url))
			{
				_credentialsProvider.GetCredentials(url)?.Apply(request);
				using (var response = await Client.SendAsync(request, asyncOptions.CancellationToken).ConfigureAwait(false))
				{
					response.EnsureSuccessStatusCode();
					var bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);

					Directory.CreateDirectory(_directory);
					var partial = path + ".part";
					File.WriteAllBytes(partial, bytes);
					File.Move(partial, path, true);
				}
			}

			return path;
		}

		public async Task<Drawable> GetImageAsync([NotNull] Uri url, AsyncOptions asyncOptions)
		{
			var path = await GetPathAsync(url, asyncOptions).ConfigureAwait(false);
			return Drawable.CreateFromPath(path);
		}

		/// <summary>
		/// Answers from the folder only; nothing is downloaded.
		/// </summary>
		public bool TryGetImage([NotNull] Uri url, out Drawable drawable)
		{
			var path = PathFor(url);
			drawable = File.Exists(path) ? Drawable.CreateFromPath(path) : null;
			return drawable != null;
		}
	}
}
