/*
 * Bundles the services a whole data form view model needs: the same text, image and
 * image-serializer services as a single field, plus an event broker.
 */
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public class DataFormViewModelSettings : Settings
    {
        /// <summary>
        /// Stores all four services as given. Nothing is checked or copied.
        /// </summary>
        [Preserve]
        public DataFormViewModelSettings([NotNull] IDataFormI18nService i18nService, [NotNull] IDataFormImageService imageService, [NotNull] IImageSerializerService imageSerializerService, [NotNull] IEventBrokerService eventBrokerService)
        {
            I18nService           = i18nService;
            ImageService          = imageService;
            ImageSerializerService = imageSerializerService;
            EventBrokerService    = eventBrokerService;
        }

        public IDataFormI18nService    I18nService    { get; }
        public IDataFormImageService   ImageService   { get; }
        public IImageSerializerService ImageSerializerService { get; }
        /// <summary>
        /// This service is the only one a single field's settings lack.
        /// </summary>
        public IEventBrokerService   EventBrokerService { get; }
    }
}
