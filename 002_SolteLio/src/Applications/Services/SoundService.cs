using SolteLio.SafeZone.Core.Domain;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.ComponentModel;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using System;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Provides common methods for a sound service.
  /// </summary>
  [CancelAsync]
  public abstract class SoundService : Service, ISoundService
  {
    #region Methods

    /// <summary>
    /// Play the default tone.
    /// </summary>
    public abstract void PlayDefaultTone();

    /// <summary>
    /// Play a sound with given path.
    /// </summary>
    /// <param name="path">The path of the sound to play.</param>
    public abstract void PlaySoundByPath([NotNull]string path);

    /// <summary>
    /// Play a sound with given resource name.
    /// </summary>
    /// <param name="name">The resource name of the sound to play.</param>
    public void PlaySoundByName([NotNull]String name)
    {
      // Reserved names are matched before the known-sound lookup, so "silent" plays nothing and
      // "vibrate" vibrates once.
      switch (name)
      {
        case "vibrate": PlayVibrate(1); break;
        case "default": PlayDefaultTone(); break;
        case "silent": break;
        // Any name that is not reserved ends up as a sound file or the default tone, so the caller
        // always gets some audible result.
        default:
          // mapped sound - map to file path so that we can provide common methods for android and ios
          if (SafeZoneSounds.IsKnownSound(name))
          {
            var path = SafeZoneSounds.GetPathForSoundMp3(name);
            // A known sound with no mp3 path falls back to the default tone.
            if (path != null)
              PlaySoundByPath(path);
            else
              PlayDefaultTone();
          }
          else
          {
            // unknown sound - play default as this is probably a custom sound...
            PlayDefaultTone();
          }
          break;
      }
    }

    /// <summary>
    /// Play a single vibration.
    /// </summary>
    public void PlayVibrate() => PlayVibrate(1);

    /// <summary>
    /// Play a vibration of a given count.
    /// </summary>
    /// <param name="count">The number of times to vibrate the device.</param>
    public abstract void PlayVibrate(int count);

    /// <summary>
    /// Play a vibration of a given count.
    /// </summary>
    /// <param name="count">The number of times to vibrate the device.</param>
    /// <param name="additionalDelay">Additional delay after the vibrate command.</param>
    public abstract void PlayVibrate(int count, TimeSpan additionalDelay);

    #endregion
  }
}
