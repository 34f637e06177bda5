/*
 * Stores one secret string for each service and user pair in a private shared-preferences file
 * named "secrets", kept apart from the settings. Clear, Set and TryGet all build the same key with
 * NameOf and forward it to a settings provider over that file.
 */
using System;
using Android.App;
using Android.Content;
using SolteLio.Configuration;
using SolteLio.Messaging;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Secrets kept per service and user in the application's private "secrets" shared
	/// preferences, apart from its settings.
	/// </summary>
	public class AndroidSecretService : Service, ISecretService
	{
		/// <summary>
		/// Lazy opens the preferences file on first use rather than at construction. Its default
		/// mode is thread-safe, so only one provider is ever created.
		/// </summary>
		private readonly Lazy<AndroidSettingsProvider> _secrets = new Lazy<AndroidSettingsProvider>(
			() => new AndroidSettingsProvider(Application.Context.GetSharedPreferences("secrets", FileCreationMode.Private)));

		[Preserve]
		public AndroidSecretService()
		{ }

		public void Clear([NotNull] XServerId serviceId, [NotNull] XAccountId userId)
		{
			_secrets.Value.ClearValue(NameOf(serviceId, userId));
		}

		public void Set([NotNull] XServerId serviceId, [NotNull] XAccountId userId, [NotNull] string secret)
		{
			_secrets.Value.SetValue(NameOf(serviceId, userId), secret);
		}

		public bool TryGet([NotNull] XServerId serviceId, [NotNull] XAccountId userId, out string secret)
		{
			return _secrets.Value.TryGetValue(NameOf(serviceId, userId), out secret);
		}

		private static string NameOf(XServerId serviceId, XAccountId userId)
		{
			// The key is the two ids' string forms joined by a space, so service "a" and user "b"
			// give "a b".
			return serviceId + " " + userId;
		}
	}
}
