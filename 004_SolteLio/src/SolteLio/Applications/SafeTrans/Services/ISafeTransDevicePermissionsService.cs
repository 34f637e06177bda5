namespace SolteLio.Applications.SafeTrans.Services
{
    using SolteLio.Applications.Services;
    using SolteLio.UI;
    using global::System;
    using global::System.ComponentModel;
    using global::System.Threading.Tasks;

    /// <summary>
    /// Permission requests come in two stages: initial ones at first use, and in-service ones when
    /// the service is started, with a result to check.
    /// </summary>
    public interface ISafeTransDevicePermissionsService : IService, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets if the application has the initial device permissions
        /// (ie: Bluetooth, Camera, Microphone, etc).
        /// </summary>
        bool HasInitialPermissions { get; }

        /// <summary>
        /// Gets if the <see cref="ISafeTransDevicePermissionsService"/> has
        /// asked for the initial device permissions.
        /// </summary>
        bool HasRequestedInitialPermissions { get; }

        /// <summary>
        /// A method asynchronously requests the initial device permissions.
        /// </summary>
        /// <returns>The <see cref="Task"/> to await.</returns>
        Task RequestInitialPermissionsAsync();

        /// <summary>
        /// A method asynchronously requests the in-service device permissions.
        /// </summary>
        /// <returns>
        /// A result <see cref="Task"/> with the <see cref="DevicePermissionRequestResult"/>
        /// of the request.</returns>
        Task<DevicePermissionRequestResult> RequestInServicePermissionsAsync();
    };
}
