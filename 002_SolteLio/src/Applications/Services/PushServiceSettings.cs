/*
 * Holds the seven services a push service is configured with, plus one settable geotargeting flag.
 * The constructor null-checks every service argument and exposes each through a get-only property.
 * The flag is the only member that can change after construction, and only until the instance is
 * sealed.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    public class PushServiceSettings : Settings
    {
        #region Constructors

        public PushServiceSettings(
            [NotNull] IApplicationIdService applicationIdService,
            [NotNull] IPushClientService pushClientService,
            [NotNull] IClientChannelService clientChannelService,
            [NotNull] ISignInService signInService,
            [NotNull] ICultureService cultureService,
            [NotNull] IPushConfigService configService,
            [NotNull] IDevicePermissionsService devicePermissionsService)
        {
            applicationIdService.ValidateNotNull(nameof(applicationIdService));
            // ValidateNotNull returns its argument here, so the check and the assignment happen in one
            // step.
            this.PushClientService = pushClientService.ValidateNotNull(nameof(pushClientService));
            this.ClientChannelService = clientChannelService.ValidateNotNull(nameof(clientChannelService));
            this.SignInService = signInService.ValidateNotNull(nameof(signInService));
            // These four are only checked here and are stored further down, after every argument
            // has passed its check.
            cultureService.ValidateNotNull(nameof(cultureService));
            configService.ValidateNotNull(nameof(configService));
            devicePermissionsService.ValidateNotNull(nameof(devicePermissionsService));
            
            this.ApplicationIdService = applicationIdService;
            this.CultureService = cultureService;
            this.ConfigService = configService;
            this.DevicePermissionsService = devicePermissionsService;
        }

        #endregion

        #region Properties
        public IApplicationIdService ApplicationIdService { get; }
        public IClientChannelService ClientChannelService { get; }
        
        public IPushConfigService ConfigService { get; }
        public ICultureService CultureService { get; }
        /// <summary>
        /// Unlike every other property here, this one has a setter, and it reads false until
        /// something sets it.
        /// </summary>
        public bool IsGeotargetingSupported
        {
            get => this._isGeotargetingSupported;
            set
            {
                // ThrowIfSealed runs before the new value is stored, so a sealed instance refuses the
                // change and keeps its old value.
                this.ThrowIfSealed();
                
                this._isGeotargetingSupported = value;
            }
        }

        public IPushClientService PushClientService { get; }
        public ISignInService SignInService { get; }

        public IDevicePermissionsService DevicePermissionsService { get; }

        #endregion

        #region Private Fields 
        /// <summary>
        /// Backing field for IsGeotargetingSupported; it is false by default until the setter
        /// stores a value.
        /// </summary>
        private bool _isGeotargetingSupported;

        #endregion
    }
}
