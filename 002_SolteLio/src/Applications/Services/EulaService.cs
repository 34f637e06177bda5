/*
 * Tracks end-user license agreements per safe zone by reconciling the server's list with a local
 * cache, and prompts the user to decide on pending ones. Accept and Defer write a status into the
 * cache. Any cache change, sign-in or return to the foreground signals one background sync task.
 * That task fetches the server's head EULAs, uploads acceptances recorded only on this device, and
 * republishes Eulas and PendingEulas. Prompts run on the dispatcher, are throttled by
 * MinTimeBetweenPrompts and are held back while non-critical prompts are suppressed; subclasses
 * decide how a EULA or its prompt is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Messaging.Storage;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    public abstract class EulaService : Service, IEulaService
    {
        #region Constructor

        [PreserveAttribute]
        protected EulaService([NotNull] EulaServiceSettings settings)
        {
            _settings = settings.ValidateNotNull(nameof(settings)).AsSealed();
            // The cache is keyed by the safe zone id string and holds statuses recorded on this
            // device; accepted entries are removed in SyncToServerAsync once uploaded.
            _cache = settings.CacheService.UserProvider.GetOrCreate(XSafeZoneUserEula.XName);

            // Clearing the cache on sign-out means a later sign-in starts with no local statuses;
            // adding the registration to Disposable ends it with the service.
            Disposable.Add(_settings.SignInService.AddSignOutTask(x => _cache.ClearAsync(x)));

            // Started once here; every cache change, including the writes from CacheStatus,
            // signals it to run SyncToServerAsync again, so a local acceptance reaches the server
            // without an explicit call.
            _syncToServerTask = EventTask.StartNew(SyncToServerAsync);
            Subscribe<XCacheChange>(_cache.CacheChanged, _syncToServerTask.Set);

            Bind<IForegroundService, bool>(_settings.ForegroundService, x => nameof(x.IsForeground), x => x.IsForeground, OnIsForegroundChanged);
            Bind<IUISuppressionService, bool>(_settings.UISuppressionService, x => nameof(x.NonCriticalPromptsSuppressed), x => x.NonCriticalPromptsSuppressed, OnNonCriticalPromptsSuppressedChanged);
            Subscribe<ISignInService>(_settings.SignInService, x => nameof(x.State), OnSignInServiceStateChanged);
        }

        #endregion

        #region Methods

        private void OnSignInServiceStateChanged()
        {
            // SignedOut empties the published lists so nothing refers to the previous user's
            // EULAs, and SignedIn triggers a fresh sync; other states are ignored here, although
            // SyncToServerAsync also fetches while SigningIn.
            switch (_settings.SignInService.State)
            {
                case SignInState.SignedOut:
                    Eulas = Enumerable.Empty<XSafeZoneUserEula>();
                    PendingEulas = Enumerable.Empty<XSafeZoneUserEula>();
                    break;
                case SignInState.SignedIn: _syncToServerTask.Set(); break;
            }
        }

        /// <summary>
        /// Mirror of the last NonCriticalPromptsSuppressed value, read by the sync before prompting
        /// and compared in OnNonCriticalPromptsSuppressedChanged to detect the switch from
        /// suppressed to allowed.
        /// </summary>
        private bool PendingEulasSuppressed
        {
            get { return Get(ref _pendingEulasSuppressed); }
            set { Set(ref _pendingEulasSuppressed, value); }
        }

        /// <summary>
        /// async void, so callers return before the cache write completes and failures are only
        /// traced, never rethrown; the stored timestamp is always the current time, while the
        /// argument's timestamp is used only in the first guard.
        /// </summary>
        private async void CacheStatus(XSafeZoneUserEula eula, String status)
        {
            var safeZoneId = eula.SafeZoneId;
            try
            {
                var safeId = (String)safeZoneId;
                var cachedEula = (XSafeZoneUserEula)await _cache.FindAsync(safeId, AsyncOptions.Default);
                if (cachedEula != null)
                {
                    // Example: the eula carries 09:00 and the cache already says accepted at
                    // 10:00, so the older copy's accept or defer is dropped.
                    if (eula.Timestamp <= cachedEula.Timestamp
                        && cachedEula.Status == "accepted") { return; } // Don't allow the version from the cache to override a past server state.
                    // A second Defer on an already-deferred entry returns here without refreshing
                    // its timestamp; only Accept replaces a deferral.
                    if (cachedEula.Status == "deferred" && status != "accepted") { return; } // Deferral is not an official state so it shouldn't override.

                    cachedEula.Status = status;
                    cachedEula.Timestamp = Time.UtcNow;
                    cachedEula.Url = eula.Url;
                }
                else
                {
                    cachedEula = new XSafeZoneUserEula
                    {
                        SafeZoneId = safeZoneId,
                        Status = status,
                        Timestamp = Time.UtcNow,
                        Url = eula.Url
                    };
                }
                // Writing raises CacheChanged, which signals the sync task subscribed in the
                // constructor.
                await _cache.AddOrUpdateAsync((String)safeZoneId, cachedEula, AsyncOptions.Default);
                this.Tracer().Verbose($"Marked EULA for '{safeZoneId}' as '{status}'.");
            }
            catch (Exception ex)
            {
                this.Tracer().With(ex).Critical($"Failed to mark EULA for '{safeZoneId}' as '{status}'.");
            }
        }

        private void OnIsForegroundChanged(Boolean value)
        {
            // Only entering the foreground triggers a sync; going to the background does nothing.
            if (!value) { return; }
            _syncToServerTask.Set();
        }

        private void OnNonCriticalPromptsSuppressedChanged(Boolean value)
        {
            var firstPendingEula = PendingEulas.FirstOrDefault();
            // PendingEulasSuppressed still holds the previous value here, so the prompt opens only
            // when suppression turns from on to off with something pending; it is updated
            // afterwards.
            if (firstPendingEula != null && PendingEulasSuppressed && !value)
            {
                OpenEulaPromptIfEnoughTimePassed(firstPendingEula);
            }
            PendingEulasSuppressed = value;
        }

        private void OpenEulaPromptIfEnoughTimePassed(XSafeZoneUserEula eula)
        {
            // Runs on the dispatcher, so reading and updating _lastEulaPrompt and opening the
            // prompt happen on one thread.
            Dispatcher.Invoke(delegate
            {
                if (!CanOpenEulaPrompt) { return; } // We can't present the prompt, so there's no point in tracking time.
                // Example: a prompt at minute 0 blocks another until minute 10, so a sync at
                // minute 5 updates PendingEulas but shows nothing; _lastEulaPrompt starts at
                // MinValue, so the first prompt always passes.
                if (Time.UtcNow - _lastEulaPrompt < MinTimeBetweenPrompts) { return; }

                _lastEulaPrompt = Time.UtcNow;
                OpenEulaPrompt(eula);
            });
        }

        protected abstract Boolean CanOpenEulaPrompt { get; }

        private async Task SyncToServerAsync(AsyncOptions asyncOptions)
        {
            // The body runs once and repeats only when the server call fails with an Aborted
            // stanza error, whose continue restarts the sign-in check; in any other state nothing
            // is fetched and the published lists stay as they were.
            while (true)
            {
                switch (_settings.SignInService.State)
                {
                    case SignInState.SignedIn:
                    case SignInState.SigningIn:
                        try
                        {
                            var serverHeadEulas = await _settings.UserClientService.UserClient.GetEulasAsync(asyncOptions);

                            // Lookup all the EULAs from the cache and see which have been accepted.
                            var pendingEulas = new List<XSafeZoneUserEula>();
                            foreach (var serverHeadEula in serverHeadEulas)
                            {
                                // We can skip the cache check if we already accepted it (during this session).
                                // We refresh the head eulas each time, so it'll come back.
                                if (serverHeadEula.Status == "accepted") { continue; }

                                var safeZoneId = (String)serverHeadEula.SafeZoneId;
                                var cachedEula = (XSafeZoneUserEula)await _cache.FindAsync(safeZoneId, asyncOptions);
                                // A server entry is pending unless the cache holds an acceptance
                                // at least as new as the server's timestamp, so a newer server
                                // version asks again even after a local accept.
                                if (cachedEula == null || cachedEula.Timestamp < serverHeadEula.Timestamp || cachedEula.Status != "accepted")
                                {
                                    if (cachedEula?.Status == "deferred")
                                    {
                                        // Preserve the fact they've deferred it once.
                                        serverHeadEula.Status = "deferred";
                                    }
                                    pendingEulas.Add(serverHeadEula);
                                }
                                else if (cachedEula.Status == "accepted"
                                         && serverHeadEula.Status != "accepted")
                                {
                                    // We accepted it from this device but we weren't connected to the server.
                                    await _settings.UserClientService.UserClient.AcceptEulaAsync(serverHeadEula.SafeZoneId, cachedEula.Timestamp ?? Time.UtcNow, cachedEula.Url, asyncOptions);
                                    // Once uploaded, the local entry is dropped, and later passes
                                    // rely on the server's own status.
                                    await _cache.RemoveAsync((String)serverHeadEula.SafeZoneId, asyncOptions);
                                }
                            }

                            // Eulas gets every server entry, including ones just uploaded from the
                            // cache; PendingEulas gets only those still needing a decision,
                            // deferred ones included.
                            Eulas = serverHeadEulas;
                            PendingEulas = pendingEulas;

                            // Only the first pending EULA is prompted per pass.
                            if (pendingEulas.Any() && !PendingEulasSuppressed)
                            {
                                OpenEulaPromptIfEnoughTimePassed(pendingEulas.First());
                            }
                        }
                        catch (XStanzaErrorException ex) when (ex.StanzaError.ConditionEquals(XStanzaErrors.Aborted)) { continue; } // If aborted, cycle through the loop again.
                        catch (XStanzaErrorException ex)
                        {
                            this.Tracer().With(ex).Error($"Failed to sync EULA statuses with the server.");
                        }
                        catch (Exception ex) when (!(ex is OperationCanceledException) && !(ex is ObjectDisposedException))
                        {
                            this.Tracer().With(ex).Critical($"Failed to sync EULA statuses with the server.");
                        }
                        break;
                }
                break;
            }
        }

        /// <summary>
        /// Records the acceptance locally only; the server learns of it through the sync that the
        /// cache write triggers.
        /// </summary>
        public void Accept([XValid] XSafeZoneUserEula eula)
        {
            eula.ValidateNotNull(nameof(eula));
            CacheStatus(eula, "accepted");
        }

        /// <summary>
        /// The deferral lives only in the cache; later sync passes copy it onto the matching
        /// pending server entry.
        /// </summary>
        public void Defer([XValid] XSafeZoneUserEula eula)
        {
            eula.ValidateNotNull(nameof(eula));
            CacheStatus(eula, "deferred");
        }

        public void OpenEulaOrEulaPrompt()
        {
            // Unlike the sync path, this opens the prompt without checking CanOpenEulaPrompt or
            // MinTimeBetweenPrompts. It falls back from the first pending EULA to the first known
            // EULA's URL, then to DefaultEulaUrl.
            Dispatcher.Invoke(() =>
            {
                var firstPendingEula = PendingEulas.FirstOrDefault();
                if (firstPendingEula != null)
                {
                    OpenEulaPrompt(firstPendingEula);
                }
                else
                {
                    var firstEula = Eulas.FirstOrDefault();
                    if (firstEula != null)
                    {
                        OpenEula(firstEula.Url);
                    }
                    else
                    {
                        OpenEula(DefaultEulaUrl);
                    }
                }
            });
        }

        protected abstract void OpenEula([NotNull] Uri url);

        /// <summary>
        /// Called inside Dispatcher.Invoke on both prompt paths.
        /// </summary>
        protected abstract void OpenEulaPrompt([NotNull] XSafeZoneUserEula eula);

        #endregion

        #region Properties

        /// <summary>
        /// A new Uri is built on each read.
        /// </summary>
        public Uri DefaultEulaUrl => new Uri("https://app.example/eulas/eula.html");

        public IEnumerable<XSafeZoneUserEula> Eulas
        {
            get { return Get(ref _eulas); }
            private set { Set(ref _eulas, value); }
        }

        public IEnumerable<XSafeZoneUserEula> PendingEulas
        {
            get { return Get(ref _pendingEulas); }
            private set { Set(ref _pendingEulas, value); }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Applied only in OpenEulaPromptIfEnoughTimePassed, and not to OpenEulaOrEulaPrompt.
        /// </summary>
        public static readonly TimeSpan MinTimeBetweenPrompts = TimeSpan.FromMinutes(10);

        private readonly IXCache _cache;
        private readonly EulaServiceSettings _settings;
        private readonly EventTask _syncToServerTask;
        private IEnumerable<XSafeZoneUserEula> _eulas = Enumerable.Empty<XSafeZoneUserEula>();
        private DateTimeOffset _lastEulaPrompt = DateTimeOffset.MinValue;
        private IEnumerable<XSafeZoneUserEula> _pendingEulas = Enumerable.Empty<XSafeZoneUserEula>();
        private Boolean _pendingEulasSuppressed;

        #endregion
    }
}
