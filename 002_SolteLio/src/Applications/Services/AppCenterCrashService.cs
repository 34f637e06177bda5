using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.ComponentModel.Serialization;
using SolteLio.UI;
using Microsoft.AppCenter.Crashes;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// An <see cref="ICrashService"/> that will log crashes to a local file and upload them to AppCenter.
    /// </summary>
    public class AppCenterCrashService : Service, ICrashService
    {
        /// <summary>
        /// Creates a new <see cref="AppCenterCrashService"/>.
        /// </summary>
        [Preserve]
        public AppCenterCrashService()
        {
        }

        /// <inheritdoc />
        public void Crash()
        {
            // ReSharper disable once ThrowingSystemException
            throw new TestCrashException();
        }
    }
}
