/*
 * Publishes this device's software identity (hardware, OS, software and their versions) to the
 * server after sign-in. The constructor registers a sign-in task that runs Publish. Publish blocks
 * overlapping runs with an interlocked flag and does nothing unless the user is signed in or
 * signing in. It retries while the server answers with an aborted stanza error. IsPublishing is
 * set for the duration of a run.
 */
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.SoftwareInformation.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.ComponentModel;
using PostSharp.Patterns.Collections;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using System;
using System.Threading.Tasks;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents a service used to publish software info.
  /// </summary>
  [CancelAsync]
  public class SoftwareInfoPublishingService : Service, ISoftwareInfoPublishingService
  {
    private readonly InterlockedFlag _publishing;
    private readonly SoftwareInfoPublishingServiceSettings _settings;
    private bool _isPublishing;

    #region Constructors

    [Preserve]
    public SoftwareInfoPublishingService(
      [NotNull] SoftwareInfoPublishingServiceSettings settings)
    {
      _publishing = new InterlockedFlag();

      _settings = settings.AsSealed();
      // The registration handle goes into Disposable so it is disposed together with the service.
      Disposable.Add(_settings.SignInService.AddSignInTask(OnSignInAsync));
    }

    #endregion

    private Task OnSignInAsync(AsyncOptions asyncOptions)
    {
      // Publish is async void and returns no task, so ExecuteAsync is given the IsPublishing
      // property alongside the action.
      return this.ExecuteAsync(_ => _.Publish(), _ => _.IsPublishing, asyncOptions);
    }

    #region Methods

    /// <summary>
    /// Publishes software info.
    /// </summary>
    public async void Publish()
    {
      // A concurrent call returns here without touching the flag; only the call that set it resets
      // it in finally.
      if (!_publishing.TrySet())
        return;

      try
      {
        var signInState = _settings.SignInService.State;
        if (signInState != SignInState.SignedIn && signInState != SignInState.SigningIn)
          return;

        IsPublishing = true;

        // Only an aborted stanza error repeats the loop; success returns, and any other exception
        // reaches the outer catch and is logged.
        while (true)
        {
          try
          {
            var softwareInfo = new XSoftwareInfo
            {
              Id = _settings.SoftwareInfoService.SoftwareId,
              DataForm = new XDataForm
              {
                { XSoftwareInfoFields.Hardware, _settings.SoftwareInfoService.Hardware },
                { XSoftwareInfoFields.OperatingSystem, _settings.SoftwareInfoService.OperatingSystem },
                { XSoftwareInfoFields.OperatingSystemVersion, _settings.SoftwareInfoService.OperatingSystemVersion },
                { XSoftwareInfoFields.Software, _settings.SoftwareInfoService.Software },
                { XSoftwareInfoFields.SoftwareVersion, _settings.SoftwareInfoService.SoftwareVersion }
              }.WithoutMetadata()
            };

            // The channel stays enabled only while the publish call runs.
            using (_settings.ClientChannelService.Enable())
              await _settings.SoftwareInfoClientService.SoftwareInfoClient.PublishAsync(softwareInfo, AsyncOptions.None);

            Tracer.For(this).Information($"Published software info.");
            return;
          }
          catch (XStanzaErrorException x) when (x.StanzaError.ConditionEquals(XStanzaErrors.Aborted))
          {
            // our restart logic will resume communication
          }
        }
      }
      catch (Exception x)
      {
        Tracer.For(this).With(x).Error("Failed to publish software info.");
      }
      finally
      {
        // This also runs on the early return when not signed in, so the flag is always cleared
        // once set.
        IsPublishing = false;
        _publishing.Reset();
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets whether software info is being published.
    /// </summary>
    public bool IsPublishing
    {
      get { return Get(ref _isPublishing); }
      private set { Set(ref _isPublishing, value); }
    }

    #endregion
  }
}
