/*
 * Keeps a device push token registered with the push server while the user is signed in, and
 * re-registers it when the token, language, credentials or sign-in state change. Event handlers
 * and the sign-in task call Register or RegisterAsync, which runs the work on the shared task
 * queue. The last token the server accepted is kept in the config service as RegisteredToken, and
 * IsRegistered and IsWakeSupported are derived from it. The sign-out task unregisters that token.
 * Test and wake-scheduling calls use the device id built from the registered token, so they need a
 * prior successful registration.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.Messaging.Modules.PushNotifications.Service;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
/// <summary>
/// A service that handles push notifications.
/// </summary>
[CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
public abstract class PushService : Service, IPushService
{   
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="PushService"/> class.
    /// </summary>
    /// <param name="settings">The settings.</param>
    protected PushService([NotNull] PushServiceSettings settings)
    {
        _settings = settings.AsSealed();

        // Register on sign in.
        Disposable.Add(_settings.SignInService.AddSignInTask(RegisterAsync));

        // Ensure token is registered on sign out.
        Disposable.Add(_settings.SignInService.AddSignOutTask(UnregisterAsync));

        // Link registered push token to config.
        Link(_settings.ConfigService, _ => nameof(IPushConfigService.RegisteredPushToken), nameof(RegisteredToken));

        // Subscribe to credential state changes.
        this.Subscribe(_settings.ClientChannelService, _ => nameof(IClientChannelService.CredentialsState), OnCredentialStateChanged);

        // Subscribe to culture changes.
        this.Subscribe(_settings.CultureService, _ => nameof(ICultureService.LanguageCulture), OnLanguageCultureChanged);

        // Subscribe to sign in state changes.
        this.Subscribe(_settings.SignInService, _ => nameof(ISignInService.State), OnSignInStateChanged);

        // Subscribe to token changes.
        this.Subscribe(this, _ => nameof(Token), Register);

        // Update IsRegistered on RegisteredToken changes.
        Link(nameof(RegisteredToken), nameof(IsRegistered));

        // Update IsWakeSupported when IsRegistered or device dependents change.
        Link(nameof(IsRegistered), nameof(IsWakeSupported));
        // IsWakeSupported is tied to both of its inputs, the registered state and the push
        // permission, which are the same two values its getter combines.
        Link(_settings.DevicePermissionsService, _ => nameof(IDevicePermissionsService.HasPushNotificationPermission), nameof(IsWakeSupported));
    }

    /// <inheritdoc/>
    protected override void OnDisposing()
    {
        // The task queue is disposed before the base class, so no queued registration work
        // outlives the service.
        _taskQueue.Dispose();
        base.OnDisposing();
    }

    #endregion

    #region Public Members

    /// <inheritdoc/>
    public bool IsRegistered
    {
        // This reads the token stored in config, not Token, so a device token that has not yet
        // been accepted by the server does not count as registered.
        get { return RegisteredToken != null; }
    }

    /// <inheritdoc/>
    public string Token
    {
        get { return Get(ref _deviceToken); }
        set { Set(ref _deviceToken, value); }
    }

    /// <inheritdoc/>
    public bool IsRegistering
    {
        get { return Get(ref _isRegistering); }
        private set { Set(ref _isRegistering, value); }
    }

    #endregion

    #region Private Members

    /// <summary>
    /// The language culture name is sent with every registration, so a culture change forces a new
    /// registration even when the token is unchanged.
    /// </summary>
    private void OnLanguageCultureChanged()
    {
        _forceRegister = true;
        Register();
    }

    /// <summary>
    /// Only a change to valid credentials triggers a registration attempt; other credential states
    /// are ignored.
    /// </summary>
    private void OnCredentialStateChanged()
    {
        var credentialsState = _settings.ClientChannelService.CredentialsState;
        if (credentialsState == CredentialsState.Valid)
            Register();
    }

    /// <summary>
    /// Signing out only sets the force flag, so the next sign-in registers again even if the token
    /// matches the stored one.
    /// </summary>
    private void OnSignInStateChanged()
    {
        var state = _settings.SignInService.State;
        if (state == SignInState.SignedOut)
            _forceRegister = true;
        else if (state == SignInState.SigningIn || state == SignInState.SignedIn)
            Register();
    }

    private XPushDeviceId RegisteredDeviceId
    {
        // This is null when no token is stored, which TestAsync and the wake methods turn into an
        // InvalidOperationException.
        get { return RegisteredToken?.To(GetDeviceId); }
    }

    private string RegisteredToken
    {
        get { return _settings.ConfigService.RegisteredPushToken; }
        set { _settings.ConfigService.RegisteredPushToken = value; }
    }

    public void Register()
    {
        // Fire-and-forget: faults of the returned task are ignored, and failures inside are logged
        // by RegisterAsync itself.
        RegisterAsync(AsyncOptions.None).IgnoreFaulted();
    }

    private Task RegisterAsync([CancelAsync] AsyncOptions asyncOptions)
    {
        // The work runs on the same _taskQueue as UnregisterAsync. The _registering flag makes a
        // second call that arrives while one is still running return at once.
        return _taskQueue.EnqueueAsync(async () =>
        {
            // Prevent re-entrancy.
            if (!_registering.TrySet())
                return;

            // The finally block clears the busy state and the re-entrancy flag on every exit,
            // including the early returns below.
            try
            {
                // Ensure correct state.
                var signInState = _settings.SignInService.State;
                // Registration happens only while signing in or signed in; in any other state the
                // call returns without doing anything.
                if (signInState != SignInState.SignedIn && signInState != SignInState.SigningIn)
                    return;

                // Set busy state.
                IsRegistering = true;

                // The loop repeats only when the server answers with an Aborted stanza error. Any
                // other stanza error is rethrown to the caller, and any other exception is logged
                // in the inner catch.
                while (true)
                {
                    try
                    {
                        // Do nothing, if we don't need to register.
                        var token = Token;
                        var registeredToken = RegisteredToken;
                        // For example, with no force flag and Token and RegisteredToken both
                        // "abc", nothing is sent. After a culture change sets the force flag, the
                        // same "abc" is registered again.
                        if (!_forceRegister && token == registeredToken)
                            return;

                        // Register the push token.
                        if (token != null)
                        {
                            try
                            {
                                using (_settings.ClientChannelService.Enable())
                                {
                                    // Unregister old token first.
                                    if (registeredToken != null && registeredToken != token)
                                    {   
                                        // The old token is unregistered with failures ignored, and
                                        // the stored token is cleared afterwards whether or not
                                        // the server accepted the request.
                                        var deviceId = GetDeviceId(registeredToken);
                                        await _settings.PushClientService.PushClient.EnqueueUnregisterAsync(deviceId, asyncOptions).IgnoreFaultedAsync();

                                        RegisteredToken = null;
                                    }

                                    // Register new token.
                                    var newDeviceId = GetDeviceId(token);
                                    // If this throws, the force flag stays set and the stored
                                    // token is either unchanged or already cleared, so the next
                                    // call tries again.
                                    await _settings.PushClientService.PushClient.EnqueueRegisterAsync(newDeviceId, _settings.CultureService.LanguageCulture.Name, _settings.IsGeotargetingSupported, asyncOptions);

                                    RegisteredToken = token;
                                    _forceRegister = false;

                                    // The token is wrapped as personally identifiable information
                                    // before it is logged.
                                    this.Tracer().Information($"Push token registered: {SensitiveInformation.PersonallyIdentifiable(token)}.");
                                }
                            }
                            catch (Exception ex) when (!(ex is XStanzaErrorException))
                            {
                                // Exceptions other than stanza errors are logged and swallowed
                                // here. Stanza errors reach the outer catch, which decides between
                                // retrying and rethrowing.
                                this.Tracer().With(ex).Error("Failed to register push token.");
                            }
                        }

                        // A null Token ends the call without sending anything and leaves any
                        // stored registration in place.
                        return;
                    }
                    catch (XStanzaErrorException ex)
                    {
                        // Client busy, retry.
                        if (!ex.StanzaError.ConditionEquals(XStanzaErrors.Aborted))
                            throw;
                    }
                }
            }
            finally
            {
                // Reset busy state.
                IsRegistering = false;

                _registering.Reset();
            }
        });
    }

    /// <summary>
    /// Runs as a sign-out task on the registration queue, and does nothing when no token is stored.
    /// </summary>
    private Task UnregisterAsync([CancelAsync] AsyncOptions asyncOptions)
    {
        return _taskQueue.EnqueueAsync(async () =>
        {
            var registeredToken = RegisteredToken;
            if (registeredToken != null)
            {
                try
                {
                    // Skip if credentials are invalid.
                    if (_settings.ClientChannelService.CredentialsState != CredentialsState.Invalid)
                    {
                        var deviceId = GetDeviceId(registeredToken);
                        await _settings.PushClientService.PushClient.EnqueueUnregisterAsync(deviceId, asyncOptions).IgnoreFaultedAsync();

                        // Reset token.
                        RegisteredToken = null;

                        this.Tracer().Information($"Push token unregistered: {SensitiveInformation.PersonallyIdentifiable(registeredToken)}.");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged rather than rethrown, so a failed unregister does not fail
                    // the sign-out task.
                    this.Tracer().With(ex).Error("Failed to unregister push token.");
                }
            }
        });
    }

    #endregion

    #region Delivery Receipts

    /// <inheritdoc/>
    public async void SendDeliveryReceipt([NotNull] XServerId serviceId, [NotNull] XStringId pushId)
    {
        // Try to send delivery receipt.
        try
        {
            // Bail out, if no longer registered.
            var registeredToken = RegisteredToken;
            // Receipts need a registered device id; without a stored token the receipt is dropped
            // silently.
            if (registeredToken == null)
                return;

            // Send receipt with the client channel enabled.
            using (_settings.ClientChannelService.Enable())
            {
                var deviceId = GetDeviceId(registeredToken);
                // Send failures are ignored here. Because the method is async void, the
                // surrounding catch stops any other exception from escaping to the caller.
                await _settings.PushClientService.PushClient.SendDeliveryReceiptAsync(serviceId, pushId, deviceId, AsyncOptions.None).IgnoreFaultedAsync();
                this.Tracer().Verbose($"Push receipt sent for push '{pushId}' at service '{serviceId}'.");
            }
        }
        catch (Exception ex)
        {
            this.Tracer().With(ex).Error($"Failed to send push receipt for id '{pushId}' at service '{serviceId}'..");
        }
    }

    #endregion

    #region IPushService Members

    /// <inheritdoc/>
    public Task TestAsync([CancelAsync] AsyncOptions asyncOptions)
    {
        // This requires a successful registration; without a stored token the call throws before
        // anything is sent.
        var deviceId = RegisteredDeviceId;
        if (deviceId == null)
            throw new InvalidOperationException();

        return _settings.PushClientService.PushClient.TestAsync(deviceId, asyncOptions);
    }

    /// <inheritdoc/>
    public bool IsWakeSupported
    {
        get { return IsRegistered && _settings.DevicePermissionsService.HasPushNotificationPermission; }
    }

    /// <inheritdoc/>
    public IObservable<XStringId> Wake => _wakeSubject.Subscriber;

    /// <inheritdoc/>
    public void OnWake([NotNull] XStringId id)
    {
        // Forwards the id to every current subscriber of Wake.
        _wakeSubject.OnNext(id);
    }

    /// <inheritdoc/>
    public Task<string> ScheduleWakeAsync([NotNull] XStringId wakeId, string scheduleId, DateTimeOffset wakeAt, [CancelAsync] AsyncOptions asyncOptions)
    {
        // The wake is scheduled against the device id of the stored token, not the current Token.
        var deviceId = RegisteredDeviceId;
        if (deviceId == null)
            throw new InvalidOperationException();

        return _settings.PushClientService.PushClient.ScheduleWakeAsync(wakeId, scheduleId, deviceId, wakeAt, asyncOptions);
    }

    /// <inheritdoc/>
    public Task CancelWakeAsync([NotEmpty] string scheduleId, [CancelAsync] AsyncOptions asyncOptions)
    {
        // As with scheduling, cancelling needs a stored token and throws InvalidOperationException
        // otherwise.
        var deviceId = RegisteredDeviceId;
        if (deviceId == null)
            throw new InvalidOperationException();

        return _settings.PushClientService.PushClient.CancelScheduledWakeAsync(scheduleId, deviceId, asyncOptions);
    }

    #endregion

    #region Private Members

    /// <summary>
    /// Derived classes turn a raw token into the device id sent to the push client, both for the
    /// current Token and for the stored one.
    /// </summary>
    protected abstract XPushDeviceId GetDeviceId(string token);

    private readonly PushServiceSettings _settings;
    private readonly TaskQueue _taskQueue = TaskQueue.StartNew(TaskScheduler.Default);

    private readonly WeakSubject<XStringId> _wakeSubject = new WeakSubject<XStringId>();
    /// <summary>
    /// TrySet fails while the flag is already set, which is how concurrent registration passes are
    /// turned away.
    /// </summary>
    private readonly InterlockedFlag _registering = new InterlockedFlag();
    private bool _isRegistering;

    private string _deviceToken;
    /// <summary>
    /// The flag starts as true, so the first registration after the service starts is sent even if
    /// the stored token already matches. It is written by event handlers and read by queued work.
    /// </summary>
    private volatile bool _forceRegister = true;

    #endregion
}
}
