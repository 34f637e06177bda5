namespace SolteLio.Applications.SafeTrans.Services
{
    using SolteLio.Applications.Services;
    using SolteLio.UI;

    /// <summary>
    /// Combines the location, push and background settings with the in-service switch.
    /// </summary>
    public interface ISafeTransConfigService : ILocationConfigService, IService, IPushConfigService, IBackgroundConfigService
    {
        /// <summary>
        /// Gets/sets if SafeTrans is currently in-service.
        /// </summary>
        bool IsInService { get; set; }
    }
}
